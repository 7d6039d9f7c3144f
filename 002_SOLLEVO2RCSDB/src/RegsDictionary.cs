/*
 * Persistent XPO row for a registrar dictionary entry, linked to one Vid_dev and owning dictionary
 * device links and Regs rows through named associations. Each association name must match the one
 * on the other class, or XPO cannot pair the reference with its collection.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Registrar prototype; new registrars take the row with ID 1.
    /// </summary>
    public class RegsDictionary : XPLiteObject {
        public RegsDictionary(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fID;
        /// <summary>
        /// Key(true) makes the database generate ID on save, so a new object holds 0 until it is
        /// saved.
        /// </summary>
        [Key(true)]
        public int ID {
            get { return fID; }
            set { SetPropertyValue(nameof(ID), ref fID, value); }
        }
        Vid_dev fVid_dev;
        [Association(@"RegsDictionaryReferencesVid_dev")]
        public Vid_dev Vid_dev {
            get { return fVid_dev; }
            set { SetPropertyValue(nameof(Vid_dev), ref fVid_dev, value); }
        }
        [Association(@"DevDictLinkConcretizationReferencesRegsDictionary", typeof(DevDictLinkConcretization))]
        public XPCollection<DevDictLinkConcretization> DevDictLinkConcretizations { get { return GetCollection<DevDictLinkConcretization>(nameof(DevDictLinkConcretizations)); } }
        [Association(@"RegsReferencesRegsDictionary", typeof(Regs))]
        public XPCollection<Regs> RegsCollection { get { return GetCollection<Regs>(nameof(RegsCollection)); } }
    }
}
