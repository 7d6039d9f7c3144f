/*
 * Maps one persistent record with an integer Id and a Name of at most 50 characters, and exposes
 * the Params objects tied to it by a named association, loaded through the Session given to the
 * constructor.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace SOLLEVO._2RCS_DB {
    public class AttrType : XPLiteObject {
        private int fId;
        /// <summary>
        /// Plain [Key] does not auto-generate, so Id must be set before the first save.
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        private string fName;
        [Size(50)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        [Association("ParamsReferencesAttrType", typeof(Params))]
        public XPCollection<Params> ParamsCollection {
            get { return GetCollection<Params>("ParamsCollection"); }
        }
        public AttrType(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
    }
}
