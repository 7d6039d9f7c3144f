/*
 * Stores a parameter type with an English name, a Russian name and an integer InOut value, keyed
 * by an id_type that code assigns. It sits on the collection side of three associations:
 * DopParams, Lparams and Params rows refer to it. XPO loads each of those collections lazily on
 * first access. Unlike the P104 classes, it derives from XPBaseObject rather than XPLiteObject.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class ParamType :  XPBaseObject
        {        
            public ParamType(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            string fEnName;
            [Size(255)]
            public string EnName
            {
                get { return fEnName; }
                set { SetPropertyValue(nameof(EnName), ref fEnName, value); }
            }
            int fid_type;
            /// <summary>
            /// The key has no generation flag, so each new type needs a unique id_type set before
            /// commit.
            /// </summary>
            [Key]
            public int id_type
            {
                get { return fid_type; }
                set { SetPropertyValue(nameof(id_type), ref fid_type, value); }
            }
            int fInOut;
            public int InOut
            {
                get { return fInOut; }
                set { SetPropertyValue(nameof(InOut), ref fInOut, value); }
            }
            string fRusName;
            [Size(255)]
            public string RusName
            {
                get { return fRusName; }
                set { SetPropertyValue(nameof(RusName), ref fRusName, value); }
            }
            [Association(@"DopParamsReferencesParamType", typeof(DopParams))]
            public XPCollection<DopParams> DopParamsCollection { get { return GetCollection<DopParams>(nameof(DopParamsCollection)); } }
            [Association(@"LparamsReferencesParamType", typeof(Lparams))]
            public XPCollection<Lparams> LparamsCollection { get { return GetCollection<Lparams>(nameof(LparamsCollection)); } }
            /// <summary>
            /// This collection holds the Params whose TypePar is this type.
            /// </summary>
            [Association(@"ParamsReferencesParamType", typeof(Params))]
            public XPCollection<Params> ParamsCollection { get { return GetCollection<Params>(nameof(ParamsCollection)); } }
        }

}
