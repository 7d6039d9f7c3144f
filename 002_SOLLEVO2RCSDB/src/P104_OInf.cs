/*
 * Stores one row that belongs to a P104Groups group, with short fields P1 to P3 and P7 and an
 * IsField flag. It can point to one P104_GT1, one P104_GT2 and one P104_GT3 entry through P4, P5
 * and P6. Each of the three references is a separate association with its own name, so each target
 * class lists the rows that point at it. A reference left null is stored as a null column value.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class P104_OInf :  XPLiteObject
        {        
            public P104_OInf(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fId;
            [Key(true)]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            P104Groups fId_Group;
            [Association(@"P104_OInfReferencesP104Groups")]
            public P104Groups Id_Group
            {
                get { return fId_Group; }
                set { SetPropertyValue(nameof(Id_Group), ref fId_Group, value); }
            }
            /// <summary>
            /// IsField is false for new objects, because AfterConstruction sets no defaults.
            /// </summary>
            bool fIsField;
            public bool IsField
            {
                get { return fIsField; }
                set { SetPropertyValue(nameof(IsField), ref fIsField, value); }
            }
            short fP1;
            public short P1
            {
                get { return fP1; }
                set { SetPropertyValue(nameof(P1), ref fP1, value); }
            }
            short fP2;
            public short P2
            {
                get { return fP2; }
                set { SetPropertyValue(nameof(P2), ref fP2, value); }
            }
            short fP3;
            public short P3
            {
                get { return fP3; }
                set { SetPropertyValue(nameof(P3), ref fP3, value); }
            }
            /// <summary>
            /// Unlike the short fields, P4 to P6 hold whole objects, and each association name must
            /// match the collection on its target class exactly.
            /// </summary>
            P104_GT1 fP4;
            [Association(@"P104_OInfReferencesP104_GT1")]
            public P104_GT1 P4
            {
                get { return fP4; }
                set { SetPropertyValue(nameof(P4), ref fP4, value); }
            }
            P104_GT2 fP5;
            [Association(@"P104_OInfReferencesP104_GT2")]
            public P104_GT2 P5
            {
                get { return fP5; }
                set { SetPropertyValue(nameof(P5), ref fP5, value); }
            }
            P104_GT3 fP6;
            [Association(@"P104_OInfReferencesP104_GT3")]
            public P104_GT3 P6
            {
                get { return fP6; }
                set { SetPropertyValue(nameof(P6), ref fP6, value); }
            }
            short fP7;
            public short P7
            {
                get { return fP7; }
                set { SetPropertyValue(nameof(P7), ref fP7, value); }
            }
        }

}
