/*
 * Stores a single Appertur value for one P104Groups group under a key the database generates.
 * P104_OInf rows point to it through P6, and XPO lists those rows in P104_OInfs.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class P104_GT3 :  XPLiteObject
        {        
            public P104_GT3(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            double fAppertur;
            public double Appertur
            {
                get { return fAppertur; }
                set { SetPropertyValue(nameof(Appertur), ref fAppertur, value); }
            }
            int fId;
            [Key(true)]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            P104Groups fId_Group;
            /// <summary>
            /// The database column holds the group's key, while the property returns the loaded
            /// P104Groups object and is paired by name with a collection on P104Groups.
            /// </summary>
            [Association(@"P104_GT3ReferencesP104Groups")]
            public P104Groups Id_Group
            {
                get { return fId_Group; }
                set { SetPropertyValue(nameof(Id_Group), ref fId_Group, value); }
            }
            [Association(@"P104_OInfReferencesP104_GT3", typeof(P104_OInf))]
            public XPCollection<P104_OInf> P104_OInfs { get { return GetCollection<P104_OInf>(nameof(P104_OInfs)); } }
        }

}
