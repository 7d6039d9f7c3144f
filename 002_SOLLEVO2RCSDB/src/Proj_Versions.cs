/*
 * Maps a project version row through XPO. Id_Proj, Status, Diagrams and RegsCollection are paired
 * with the other classes by matching Association names, and each setter goes through
 * SetPropertyValue so the session sees the change. Id is not generated, so it must be set before
 * saving.
 */
using System;
using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Version of a project; Status 1 is in work, 2 is archived.
    /// </summary>
    public class Proj_Versions : XPBaseObject {
        public Proj_Versions(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        /// <summary>
        /// Caller-assigned key (Get_MaxId + 1).
        /// </summary>
        [Key]
        public int Id {
            get { return fId; }
            // OpenProj in the main form casts this to uint and stores it as the current version
            // id.
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        Projects fId_Proj;
        [Association(@"Proj_VersionsReferencesProjects")]
        public Projects Id_Proj {
            get { return fId_Proj; }
            set { SetPropertyValue(nameof(Id_Proj), ref fId_Proj, value); }
        }
        int fIdx;
        /// <summary>
        /// Version number within the project.
        /// </summary>
        public int Idx {
            // OpenProj shows it in the window caption after the project name.
            get { return fIdx; }
            set { SetPropertyValue(nameof(Idx), ref fIdx, value); }
        }
        DateTime fDate_Create;
        public DateTime Date_Create {
            get { return fDate_Create; }
            set { SetPropertyValue(nameof(Date_Create), ref fDate_Create, value); }
        }
        DateTime fDate_LastUpdate;
        public DateTime Date_LastUpdate {
            get { return fDate_LastUpdate; }
            set { SetPropertyValue(nameof(Date_LastUpdate), ref fDate_LastUpdate, value); }
        }
        Status fStatus;
        [Association(@"Proj_VersionsReferencesStatus")]
        public Status Status {
            get { return fStatus; }
            // The main form treats any Status other than Id 1 as read-only.
            set { SetPropertyValue(nameof(Status), ref fStatus, value); }
        }
        string fPrim;
        [Size(SizeAttribute.Unlimited)]
        public string Prim {
            get { return fPrim; }
            set { SetPropertyValue(nameof(Prim), ref fPrim, value); }
        }
        [Association(@"DiagramReferencesProj_Versions", typeof(Diagram))]
        public XPCollection<Diagram> Diagrams { get { return GetCollection<Diagram>(nameof(Diagrams)); } }
        [Association(@"RegsReferencesProj_Versions", typeof(Regs))]
        public XPCollection<Regs> RegsCollection { get { return GetCollection<Regs>(nameof(RegsCollection)); } }
    }
}
