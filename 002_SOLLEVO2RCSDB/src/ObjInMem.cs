/*
 * Stores one memory object entry: a start address, a size, a memory type and an object type
 * string, a sub-type and two flags, with no links to other classes. The key is not generated, so
 * code that creates an ObjInMem must set Id itself before saving. Two new objects left with the
 * same Id collide when the session commits.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class ObjInMem :  XPLiteObject
        {        
            public ObjInMem(Session session) : base(session) { }
            /// <summary>
            /// XPO runs AfterConstruction only for objects created in code, not for ones loaded
            /// from the database, so defaults for new entries belong here.
            /// </summary>
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fBegAdr_Obj;
            public int BegAdr_Obj
            {
                get { return fBegAdr_Obj; }
                set { SetPropertyValue(nameof(BegAdr_Obj), ref fBegAdr_Obj, value); }
            }
            int fId;
            /// <summary>
            /// Plain Key without the true argument means the database supplies no values, and an
            /// unset Id stays 0.
            /// </summary>
            [Key]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            /// <summary>
            /// XPO maps the property name to the column name, so the spelling IsRigth must stay as
            /// it is to keep reading the same column.
            /// </summary>
            bool fIsRigth;
            public bool IsRigth
            {
                get { return fIsRigth; }
                set { SetPropertyValue(nameof(IsRigth), ref fIsRigth, value); }
            }
            bool fMove;
            public bool Move
            {
                get { return fMove; }
                set { SetPropertyValue(nameof(Move), ref fMove, value); }
            }
            string fName_Obj;
            [Size(255)]
            public string Name_Obj
            {
                get { return fName_Obj; }
                set { SetPropertyValue(nameof(Name_Obj), ref fName_Obj, value); }
            }
            int fSize_Obj;
            public int Size_Obj
            {
                get { return fSize_Obj; }
                set { SetPropertyValue(nameof(Size_Obj), ref fSize_Obj, value); }
            }
            int fSubType_Obj;
            public int SubType_Obj
            {
                get { return fSubType_Obj; }
                set { SetPropertyValue(nameof(SubType_Obj), ref fSubType_Obj, value); }
            }
            string fType_Mem;
            [Size(255)]
            public string Type_Mem
            {
                get { return fType_Mem; }
                set { SetPropertyValue(nameof(Type_Mem), ref fType_Mem, value); }
            }
            string fType_Obj;
            [Size(255)]
            public string Type_Obj
            {
                get { return fType_Obj; }
                set { SetPropertyValue(nameof(Type_Obj), ref fType_Obj, value); }
            }
        }

}
