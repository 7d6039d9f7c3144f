/*
 * Maps a persistent lookup record with a caller-assigned integer Id and a Name, and exposes the
 * Lparams objects linked to it by name; unlike the other mapped classes here it derives from
 * XPBaseObject.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace SOLLEVO._2RCS_DB {
    public class CalcType : XPBaseObject {
        private int fId;
        /// <summary>
        /// No auto-generation: Id must be set before saving.
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            set { SetPropertyValue<int>("Id", ref fId, value); }
        }
        private string fName;
        [Size(255)]
        public string Name {
            get { return fName; }
            set { SetPropertyValue<string>("Name", ref fName, value); }
        }
        [Association("LparamsReferencesCalcType", typeof(Lparams))]
        public XPCollection<Lparams> LparamsCollection {
            get { return GetCollection<Lparams>("LparamsCollection"); }
        }
        public CalcType(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
    }
}
