/*
 * Maps an installation point row through XPO. Unlike Regs and Proj_Versions, its Id is generated
 * on save because of Key(true). Registrars and F_devices link to a point through matching
 * Association names.
 */
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Installation point; points form a tree through Id_Parent (0 is a root).
    /// </summary>
    public class RefPoint : XPLiteObject {
        public RefPoint(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        [Key(true)]
        public int Id {
            get { return fId; }
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        int fId_Parent;
        public int Id_Parent {
            get { return fId_Parent; }
            set { SetPropertyValue(nameof(Id_Parent), ref fId_Parent, value); }
        }
        string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            // Shown next to the registrar serial number in the main form's list and in its
            // RefPointName label.
            set { SetPropertyValue(nameof(Name), ref fName, value); }
        }
        [Association(@"F_devicesReferencesRefPoint", typeof(F_devices))]
        public XPCollection<F_devices> F_devicess { get { return GetCollection<F_devices>(nameof(F_devicess)); } }
        [Association(@"RegsReferencesRefPoint", typeof(Regs))]
        public XPCollection<Regs> RegsCollection { get { return GetCollection<Regs>(nameof(RegsCollection)); } }
    }
}
