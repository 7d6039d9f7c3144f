/*
 * Stores a pair of double values, C0 and C1, for one P104Groups group under a key the database
 * generates. P104_OInf rows whose P5 property points here are gathered into P104_OInfs.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class P104_GT2 :  XPLiteObject
        {        
            public P104_GT2(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            double fC0;
            public double C0
            {
                get { return fC0; }
                set { SetPropertyValue(nameof(C0), ref fC0, value); }
            }
            double fC1;
            public double C1
            {
                get { return fC1; }
                set { SetPropertyValue(nameof(C1), ref fC1, value); }
            }
            int fId;
            [Key(true)]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            P104Groups fId_Group;
            [Association(@"P104_GT2ReferencesP104Groups")]
            public P104Groups Id_Group
            {
                get { return fId_Group; }
                set { SetPropertyValue(nameof(Id_Group), ref fId_Group, value); }
            }
            /// <summary>
            /// The association name ties this collection to P104_OInf.P5. XPO fills it lazily with
            /// each P104_OInf whose P5 is this object.
            /// </summary>
            [Association(@"P104_OInfReferencesP104_GT2", typeof(P104_OInf))]
            public XPCollection<P104_OInf> P104_OInfs { get { return GetCollection<P104_OInf>(nameof(P104_OInfs)); } }
        }

}
