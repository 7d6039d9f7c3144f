/*
 * Stores a project with a name, an owner from Users and an unlimited-length Prim text. It gathers
 * its Proj_Versions and Proj_User rows through two associations. Code assigns the Id, so creating
 * a project requires choosing an unused key first.
 */
namespace SOLLEVO._2RCS_DB {
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering; 

    
        public class Projects :  XPBaseObject
        {        
            public Projects(Session session) : base(session) { }
            public override void AfterConstruction() { base.AfterConstruction(); }
            int fId;
            [Key]
            public int Id
            {
                get { return fId; }
                set { SetPropertyValue(nameof(Id), ref fId, value); }
            }
            string fName;
            /// <summary>
            /// Name is limited to 50 characters and has a non-unique index, so two projects may
            /// share a name.
            /// </summary>
            [Size(50), Indexed(Name = @"ProjectsName")]
            public string Name
            {
                get { return fName; }
                set { SetPropertyValue(nameof(Name), ref fName, value); }
            }
            Users fOwner;
            [Association(@"ProjectsReferencesUsers"), Size(50)]
            public Users Owner
            {
                get { return fOwner; }
                set { SetPropertyValue(nameof(Owner), ref fOwner, value); }
            }
            string fPrim;
            [Size(SizeAttribute.Unlimited)]
            public string Prim
            {
                get { return fPrim; }
                set { SetPropertyValue(nameof(Prim), ref fPrim, value); }
            }
            /// <summary>
            /// This list holds the versions whose reference back to Projects uses this association
            /// name, and reading it queries the database on first access.
            /// </summary>
            [Association(@"Proj_VersionsReferencesProjects", typeof(Proj_Versions))]
            public XPCollection<Proj_Versions> Proj_Versionss { get { return GetCollection<Proj_Versions>(nameof(Proj_Versionss)); } }
            [Association(@"Proj_UserReferencesProjects", typeof(Proj_User))]
            public XPCollection<Proj_User> Proj_Users { get { return GetCollection<Proj_User>(nameof(Proj_Users)); } }
        }

}
