// Stand-in for ObjectListView's TreeListView and DataTreeListView (BrightIdeasSoftware): the rows of an ObjectListView made from Roots and their children, indented, with expand/collapse.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BrightIdeasSoftware
{
    public class TreeListView : ObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);
        public delegate IEnumerable ChildrenGetterDelegate(object model);

        public CanExpandGetterDelegate CanExpandGetter { get; set; }
        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        /// <summary>The top-level models; models keep their expanded state when Roots is set again.</summary>
        public virtual IEnumerable Roots { get => Objects; set => SetObjects(value); }

        protected override bool Indented => true;
        protected override bool CanExpand(object model) =>
            CanExpandGetter != null ? CanExpandGetter(model) : ChildrenGetter?.Invoke(model)?.Cast<object>().Any() == true;
        protected override IEnumerable GetChildren(object model) => ChildrenGetter?.Invoke(model);

        public void ExpandAll()
        {
            var seen = new HashSet<object>();
            void Mark(object m)
            {
                if (!CanExpand(m) || !seen.Add(m)) return;
                expanded.Add(m);
                foreach (object child in GetChildren(m) ?? new object[0]) Mark(child);
            }
            foreach (object m in roots) Mark(m);
            BuildList();
        }
    }

    /// <summary>Shown through Roots like a TreeListView; DataSource binding is not implemented (the properties are kept for the designer).</summary>
    public class DataTreeListView : TreeListView
    {
        public object DataSource { get; set; }
        public string RootKeyValueString { get; set; }
        public bool ShowKeyColumns { get; set; }
    }
}
