/*
 * Stores one device parameter with its name, length, offset, logical index, Obj_Vol and InName
 * flag. It references an AttrType, a Devices owner and a ParamType, and each reference is one end
 * of a named association, so those classes list the Params that point at them. In turn it gathers
 * F_Parameters and SubParams rows. Code assigns the key Id, not the database.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class Params :  XPBaseObject
        {        
            public Params(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            AttrType fAttrType;
            [Association(@"ParamsReferencesAttrType")]
            public AttrType AttrType
            {
                get { return fAttrType; }
                set { SetPropertyValue(nameof(AttrType), ref fAttrType, value); }
            }
            int fId;
            /// <summary>
            /// Without Key(true), a new Params left with Id 0 collides at commit with any other
            /// unsaved one.
            /// </summary>
            [Key]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            Devices fId_Dev;
            [Association(@"ParamsReferencesDevices")]
            public Devices Id_Dev
            {
                get { return fId_Dev; }
                set { SetPropertyValue(nameof(Id_Dev), ref fId_Dev, value); }
            }
            bool fInName;
            public bool InName
            {
                get { return fInName; }
                set { SetPropertyValue(nameof(InName), ref fInName, value); }
            }
            int fLen;
            /// <summary>
            /// Len and Offset are independent ints, so any rule that ties them together is kept by
            /// the code that sets them.
            /// </summary>
            public int Len
            {
                get { return fLen; }
                set { SetPropertyValue(nameof(Len), ref fLen, value); }
            }
            int fLogicIndex;
            public int LogicIndex
            {
                get { return fLogicIndex; }
                set { SetPropertyValue(nameof(LogicIndex), ref fLogicIndex, value); }
            }
            string fName;
            [Size(255)]
            public string Name
            {
                get { return fName; }
                set { SetPropertyValue(nameof(Name), ref fName, value); }
            }
            int fObj_Vol;
            public int Obj_Vol
            {
                get { return fObj_Vol; }
                set { SetPropertyValue(nameof(Obj_Vol), ref fObj_Vol, value); }
            }
            int fOffset;
            public int Offset
            {
                get { return fOffset; }
                set { SetPropertyValue(nameof(Offset), ref fOffset, value); }
            }
            ParamType fTypePar;
            /// <summary>
            /// The property is named TypePar, but it is the association name, matching
            /// ParamType.ParamsCollection, that links the two.
            /// </summary>
            [Association(@"ParamsReferencesParamType")]
            public ParamType TypePar
            {
                get { return fTypePar; }
                set { SetPropertyValue(nameof(TypePar), ref fTypePar, value); }
            }
            [Association(@"F_ParametersReferencesParams", typeof(F_Parameters))]
            public XPCollection<F_Parameters> F_Parameterss { get { return GetCollection<F_Parameters>(nameof(F_Parameterss)); } }
            /// <summary>
            /// This lazily loaded list holds the SubParams that refer to this parameter, and the
            /// association name must match the reference on SubParams.
            /// </summary>
            [Association(@"SubParamsReferencesParams", typeof(SubParams))]
            public XPCollection<SubParams> SubParamsCollection { get { return GetCollection<SubParams>(nameof(SubParamsCollection)); } }
        }

}
