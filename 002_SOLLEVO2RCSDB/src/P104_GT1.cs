/*
 * Stores one entry of a P104Groups group: data and time offsets, lengths and types, plus Id_BD and
 * GetFromType values. Each entry belongs to one group through Id_Group, and the database generates
 * its Id. P104_OInf rows point to it through their P4 property, and XPO gathers those rows into
 * P104_OInfs.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class P104_GT1 :  XPLiteObject
        {        
            public P104_GT1(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fData_Len;
            /// <summary>
            /// Data_Len, Data_Off and Data_Type are stored as independent integers, so any bound on
            /// offset plus length must be kept by the code that fills them.
            /// </summary>
            public int Data_Len
            {
                get { return fData_Len; }
                set { SetPropertyValue(nameof(Data_Len), ref fData_Len, value); }
            }
            int fData_Off;
            public int Data_Off
            {
                get { return fData_Off; }
                set { SetPropertyValue(nameof(Data_Off), ref fData_Off, value); }
            }
            int fData_Type;
            public int Data_Type
            {
                get { return fData_Type; }
                set { SetPropertyValue(nameof(Data_Type), ref fData_Type, value); }
            }
            short fGetFromType;
            public short GetFromType
            {
                get { return fGetFromType; }
                set { SetPropertyValue(nameof(GetFromType), ref fGetFromType, value); }
            }
            int fId;
            [Key(true)]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            int fId_BD;
            /// <summary>
            /// Id_BD is a plain int, not an association, so XPO neither resolves nor checks the row
            /// it names.
            /// </summary>
            public int Id_BD
            {
                get { return fId_BD; }
                set { SetPropertyValue(nameof(Id_BD), ref fId_BD, value); }
            }
            P104Groups fId_Group;
            /// <summary>
            /// The database column holds the group's key, while the property returns the loaded
            /// P104Groups object.
            /// </summary>
            [Association(@"P104_GT1ReferencesP104Groups")]
            public P104Groups Id_Group
            {
                get { return fId_Group; }
                set { SetPropertyValue(nameof(Id_Group), ref fId_Group, value); }
            }
            int fTime_Len;
            public int Time_Len
            {
                get { return fTime_Len; }
                set { SetPropertyValue(nameof(Time_Len), ref fTime_Len, value); }
            }
            int fTime_Off;
            public int Time_Off
            {
                get { return fTime_Off; }
                set { SetPropertyValue(nameof(Time_Off), ref fTime_Off, value); }
            }
            int fTime_Type;
            public int Time_Type
            {
                get { return fTime_Type; }
                set { SetPropertyValue(nameof(Time_Type), ref fTime_Type, value); }
            }
            /// <summary>
            /// This collection matches the P4 reference on P104_OInf, not a property named after
            /// this class.
            /// </summary>
            [Association(@"P104_OInfReferencesP104_GT1", typeof(P104_OInf))]
            public XPCollection<P104_OInf> P104_OInfs { get { return GetCollection<P104_OInf>(nameof(P104_OInfs)); } }
        }

}
