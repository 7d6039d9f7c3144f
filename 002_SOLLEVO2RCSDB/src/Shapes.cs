using DevExpress.Xpo;

namespace SOLLEVO._2RCS_DB {
    /// <summary>
    /// Shape on a diagram, tied to a device link; connections and vertices hang off it.
    /// </summary>
    public class Shapes : XPLiteObject {
        public Shapes(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        int fId;
        [Key(true)]
        public int Id {
            get { return fId; }
            set { SetPropertyValue(nameof(Id), ref fId, value); }
        }
        Diagram fId_Diagram;
        [Association(@"ShapesReferencesDiagram")]
        public Diagram Id_Diagram {
            get { return fId_Diagram; }
            set { SetPropertyValue(nameof(Id_Diagram), ref fId_Diagram, value); }
        }
        DevLinkConcretization fId_DevLinkConcretization;
        [Association(@"ShapesReferencesDevLinkConcretization")]
        public DevLinkConcretization Id_DevLinkConcretization {
            get { return fId_DevLinkConcretization; }
            set { SetPropertyValue(nameof(Id_DevLinkConcretization), ref fId_DevLinkConcretization, value); }
        }
        /// <summary>
        /// Connections where this shape is the passive end (Id_Passive_Shape).
        /// </summary>
        [Association(@"ConnectionsReferencesShapes", typeof(Connections))]
        public XPCollection<Connections> ConnectionsCollection { get { return GetCollection<Connections>(nameof(ConnectionsCollection)); } }
        /// <summary>
        /// Connections where this shape is the active end (Id_Active_Shape).
        /// </summary>
        [Association(@"ConnectionsReferencesShapes1", typeof(Connections))]
        public XPCollection<Connections> ConnectionsCollection1 { get { return GetCollection<Connections>(nameof(ConnectionsCollection1)); } }
        [Association(@"VertexReferencesShapes", typeof(Vertex))]
        public XPCollection<Vertex> Vertexes { get { return GetCollection<Vertex>(nameof(Vertexes)); } }
    }
}
