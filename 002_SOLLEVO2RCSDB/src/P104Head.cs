/*
 * Stores a header row with an unlimited-length string, an IsNeed flag and numeric fields P1 to P6.
 * It links to one Regs object through Reg_Id and gathers a set of P104Groups through an
 * association. Reading P104Groupss queries the groups that refer to this head. The Id is not
 * generated, so callers set it before saving.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class P104Head :  XPLiteObject
        {        
            public P104Head(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            string fBString;
            /// <summary>
            /// With unlimited size, XPO maps this field to a large-text column with no declared
            /// length limit.
            /// </summary>
            [Size(SizeAttribute.Unlimited)]
            public string BString
            {
                get { return fBString; }
                set { SetPropertyValue(nameof(BString), ref fBString, value); }
            }
            int fId;
            [Key]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            bool fIsNeed;
            public bool IsNeed
            {
                get { return fIsNeed; }
                set { SetPropertyValue(nameof(IsNeed), ref fIsNeed, value); }
            }
            /// <summary>
            /// P1, P2 and P4 to P6 are 16-bit shorts while P3 is an int, so values above 32767 fit
            /// only in P3.
            /// </summary>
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
            int fP3;
            public int P3
            {
                get { return fP3; }
                set { SetPropertyValue(nameof(P3), ref fP3, value); }
            }
            short fP4;
            public short P4
            {
                get { return fP4; }
                set { SetPropertyValue(nameof(P4), ref fP4, value); }
            }
            short fP4_1;
            public short P4_1
            {
                get { return fP4_1; }
                set { SetPropertyValue(nameof(P4_1), ref fP4_1, value); }
            }
            short fP5;
            public short P5
            {
                get { return fP5; }
                set { SetPropertyValue(nameof(P5), ref fP5, value); }
            }
            short fP6;
            public short P6
            {
                get { return fP6; }
                set { SetPropertyValue(nameof(P6), ref fP6, value); }
            }
            Regs fReg_Id;
            /// <summary>
            /// This name pairs the reference with a collection on Regs. Reg_Id holds the whole Regs
            /// object, not its key, so reading it may load that row.
            /// </summary>
            [Association(@"P104HeadReferencesRegs")]
            public Regs Reg_Id
            {
                get { return fReg_Id; }
                set { SetPropertyValue(nameof(Reg_Id), ref fReg_Id, value); }
            }
            [Association(@"P104GroupsReferencesP104Head", typeof(P104Groups))]
            public XPCollection<P104Groups> P104Groupss { get { return GetCollection<P104Groups>(nameof(P104Groupss)); } }
        }

}
