/*
 * Stores one row that ties a metering device id and a radio registrar id to a riser number. Both
 * ids are plain integers, not XPO references, so XPO neither loads the objects they name nor
 * checks that those objects exist.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class MetersToRisersBinding :  XPLiteObject
        {        
            public MetersToRisersBinding(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fID;
            /// <summary>
            /// The true argument makes the database generate the key, so a new object keeps ID 0
            /// until the session saves it.
            /// </summary>
            [Key(true)]
            public int ID
            {
                get { return fID; }
                set { SetPropertyValue(nameof(ID), ref fID, value); }
            }
            int fId_MeteringDevice;
            /// <summary>
            /// The named index speeds lookups by this id but is not unique, so several rows may
            /// name the same metering device.
            /// </summary>
            [Indexed(Name = @"Id_MeteringDevice")]
            public int Id_MeteringDevice
            {
                get { return fId_MeteringDevice; }
                set { SetPropertyValue(nameof(Id_MeteringDevice), ref fId_MeteringDevice, value); }
            }
            int fId_RadioRegistrar;
            [Indexed(Name = @"Id_RadioRegistrar")]
            public int Id_RadioRegistrar
            {
                get { return fId_RadioRegistrar; }
                set { SetPropertyValue(nameof(Id_RadioRegistrar), ref fId_RadioRegistrar, value); }
            }
            int fRiserNumber;
            public int RiserNumber
            {
                get { return fRiserNumber; }
                set { SetPropertyValue(nameof(RiserNumber), ref fRiserNumber, value); }
            }
        }

}
