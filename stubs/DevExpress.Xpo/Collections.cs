// Stand-in for DevExpress XPO collections: XPCollection (bindable, lazy, criteria/sorting/filter, associations), sorting, XPQuery<T>, XPView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public CriteriaOperator Property { get; set; }
        public SortingDirection Direction { get; set; }
        public SortProperty(string propertyName, SortingDirection direction) : this(new OperandProperty(propertyName), direction) { }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; }
    }

    public class SortingCollection : CollectionBase
    {
        internal XPBaseCollection owner;
        public SortingCollection() { }
        public int Add(SortProperty sortProperty) { return List.Add(sortProperty); }
        public void AddRange(SortProperty[] sortProperties) { foreach (var s in sortProperties) Add(s); }
        protected override void OnClearComplete() { owner?.Invalidate(); }
        protected override void OnInsertComplete(int index, object value) { owner?.Invalidate(); }
        protected override void OnRemoveComplete(int index, object value) { owner?.Invalidate(); }
    }

    public abstract class XPBaseCollection : Component, IBindingList, ITypedList, ISupportInitialize
    {
        Session session;
        Type objectType;
        CriteriaOperator criteria, filter;
        SortingCollection sorting;
        internal List<object> items;     // loaded objects, null until loaded
        List<object> view;               // items that are not deleted and pass Filter, sorted
        int viewVersion;
        internal PersistentBase owner;   // association collection: owner object and the child's reference to it
        internal XPMemberInfo ownerRef;
        internal string associationName;

        protected XPBaseCollection() { }
        protected XPBaseCollection(IContainer container) { container?.Add(this); }

        public Session Session { get { return session ?? (session = XpoDefault.Session); } set { session = value; Reset(); } }
        public virtual Type ObjectType { get { return objectType; } set { objectType = value; Reset(); } }
        public CriteriaOperator Criteria { get { return criteria; } set { criteria = value; Reset(); } }
        public string CriteriaString { get { return ReferenceEquals(criteria, null) ? null : criteria.ToString(); } set { Criteria = CriteriaOperator.Parse(value); } }
        public CriteriaOperator Filter { get { return filter; } set { filter = value; Invalidate(); } }
        public SortingCollection Sorting
        {
            get { if (sorting == null) sorting = new SortingCollection { owner = this }; return sorting; }
            set { sorting = value ?? new SortingCollection(); sorting.owner = this; Invalidate(); }
        }
        public int TopReturnedObjects { get; set; }
        public bool DeleteObjectOnRemove { get; set; }
        public string DisplayableProperties { get; set; }
        public bool LoadingEnabled { get; set; } = true;
        public event ListChangedEventHandler ListChanged;

        void Reset()
        {
            bool was = items != null;
            items = null;
            view = null;
            if (was) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        internal void Invalidate()
        {
            view = null;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void Load()
        {
            if (items != null) return;
            items = new List<object>();
            if (owner != null)
            {
                var ci = XPClassInfo.Get(ObjectType);
                if (!owner.isNew)
                    items.AddRange(Session.LoadObjects(ci, new BinaryOperator(ownerRef.Name, XPClassInfo.Simple(owner)), null, 0).Where(o => Equals(XPClassInfo.Simple(ownerRef.GetValue(o)), XPClassInfo.Simple(owner))));
                // objects whose reference was set in memory but not yet saved
                foreach (var o in Session.toSave.Where(o => ObjectType.IsInstanceOfType(o) && ownerRef.GetValue(o) == owner && !items.Contains(o))) items.Add(o);
            }
            else if (ObjectType != null && LoadingEnabled)
                items.AddRange(Session.LoadObjects(XPClassInfo.Get(ObjectType), criteria, TopReturnedObjects > 0 ? sorting : null, TopReturnedObjects));
        }
        public void Reload()
        {
            items = null;
            view = null;
            Load();
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        List<object> View
        {
            get
            {
                Load();
                if (view != null && viewVersion == Session.deleteVersion) return view;
                IEnumerable<object> v = items.Where(o => !(o is PersistentBase pb && pb.isDeleted));
                if (!ReferenceEquals(filter, null)) v = v.Where(o => CriteriaOperator.IsTrue(filter.Eval(o)));
                if (sorting != null && sorting.Count > 0)
                {
                    var sp = sorting.Cast<SortProperty>().ToList();
                    v = v.OrderBy(o => o, Comparer<object>.Create((a, b) =>
                    {
                        foreach (var s in sp)
                        {
                            int r = BinaryOperator.Compare(XPClassInfo.Simple(s.Property.Eval(a)), XPClassInfo.Simple(s.Property.Eval(b)));
                            if (r != 0) return s.Direction == SortingDirection.Descending ? -r : r;
                        }
                        return 0;
                    }));
                }
                view = v.ToList();
                viewVersion = Session.deleteVersion;
                return view;
            }
        }

        public object Lookup(object key)
        {
            Load();
            var ci = XPClassInfo.Get(ObjectType);
            object k;
            try { k = ci.NormalizeKey(key); } catch { return null; }
            return items.FirstOrDefault(o => o is PersistentBase pb && !pb.isDeleted && Equals(ci.KeyProperty.GetValue(pb), k));
        }

        // association bookkeeping, called when a child's reference changes
        internal void AddLoaded(object o) { if (items != null && !items.Contains(o)) { items.Add(o); Invalidate(); } }
        internal void RemoveLoaded(object o) { if (items != null && items.Remove(o)) Invalidate(); }

        public int Add(object newObject)
        {
            Load();
            if (!items.Contains(newObject)) items.Add(newObject);
            if (owner != null && ownerRef.GetValue(newObject) != owner) ownerRef.SetValue(newObject, owner);
            view = null;
            int i = View.IndexOf(newObject);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, i));
            return i;
        }
        public void Remove(object theObject)
        {
            Load();
            int i = View.IndexOf(theObject);
            if (!items.Remove(theObject)) return;
            view = null;
            if (DeleteObjectOnRemove && theObject is PersistentBase pb) pb.Delete();
            else if (owner != null && ownerRef.GetValue(theObject) == owner) ownerRef.SetValue(theObject, null);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
        }
        public void RemoveAt(int index) { Remove(View[index]); }
        public void Clear() { foreach (var o in View.ToList()) Remove(o); }
        public bool Contains(object value) { return View.Contains(value); }
        public int IndexOf(object value) { return View.IndexOf(value); }
        public void Insert(int index, object value) { Add(value); }
        public int Count { get { return View.Count; } }
        public object this[int index] { get { return View[index]; } set { throw new NotSupportedException(); } }
        public IEnumerator GetEnumerator() { return View.ToList().GetEnumerator(); }
        public void CopyTo(Array array, int index) { ((ICollection)View).CopyTo(array, index); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }

        // IBindingList: the grid may add rows; sorting and searching are done by the view, not through this interface
        public bool AllowNew { get { return ObjectType != null; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return true; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public object AddNew()
        {
            var o = Activator.CreateInstance(ObjectType, Session);
            Add(o);
            return o;
        }
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { return View.FindIndex(o => Equals(property.GetValue(o), key)); }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { }

        // ITypedList: public properties of the object type except the XPO base members (limited to DisplayableProperties if set)
        public string GetListName(PropertyDescriptor[] listAccessors) { return ObjectType?.Name ?? ""; }
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            Type t = ObjectType;
            if (listAccessors != null && listAccessors.Length > 0)
            {
                var pt = listAccessors[listAccessors.Length - 1].PropertyType;
                t = pt.IsGenericType ? pt.GetGenericArguments()[0] : pt;
            }
            if (t == null) return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            var all = TypeDescriptor.GetProperties(t).Cast<PropertyDescriptor>()
                .Where(p => t.GetProperty(p.Name)?.DeclaringType.Assembly != typeof(XPBaseCollection).Assembly).ToList();
            if (t == ObjectType && !string.IsNullOrEmpty(DisplayableProperties))
            {
                var names = DisplayableProperties.Split(';').Select(n => n.Trim()).ToList();
                var shown = all.Where(p => names.Contains(p.Name)).ToList();
                if (shown.Count > 0) all = shown;
            }
            return new PropertyDescriptorCollection(all.ToArray());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection() { }
        public XPCollection(IContainer container) : base(container) { }
        public XPCollection(Type objType) { ObjectType = objType; }
        public XPCollection(Session session, Type objType) { Session = session; ObjectType = objType; }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
        {
            Session = session; ObjectType = objType; Criteria = theCriteria;
            if (sortProperties != null && sortProperties.Length > 0) Sorting.AddRange(sortProperties);
        }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T> where T : class
    {
        public XPCollection(Session session) { Session = session; ObjectType = typeof(T); }
        public override Type ObjectType { get { return typeof(T); } set { base.ObjectType = typeof(T); } }

        public new T this[int index] { get { return (T)base[index]; } set { throw new NotSupportedException(); } }
        public void Add(T newObject) { base.Add(newObject); }
        public bool Remove(T theObject) { bool had = Contains(theObject); base.Remove(theObject); return had; }
        public bool Contains(T item) { return base.Contains(item); }
        public int IndexOf(T item) { return base.IndexOf(item); }
        public void Insert(int index, T item) { Add(item); }
        public void CopyTo(T[] array, int arrayIndex) { foreach (var o in this) array[arrayIndex++] = o; }
        public new IEnumerator<T> GetEnumerator() { var e = base.GetEnumerator(); while (e.MoveNext()) yield return (T)e.Current; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        bool ICollection<T>.IsReadOnly { get { return false; } }
    }

    // LINQ over all objects of T (loaded from the table, then LINQ to objects)
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly Session session;
        readonly IQueryable<T> inner;
        /// <summary>
        /// This query's operators run in memory over every loaded object of T, whereas the
        /// library's XPQuery turns the LINQ expression into a criteria query that the data store
        /// runs.
        /// </summary>
        public XPQuery(Session session) { this.session = session; inner = new EnumerableQuery<T>(All()); }
        IEnumerable<T> All() { foreach (var o in session.LoadObjects(XPClassInfo.Get(typeof(T)), null, null, 0)) yield return (T)(object)o; }
        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get { return inner.Expression; } }
        public IQueryProvider Provider { get { return inner.Provider; } }
        public IEnumerator<T> GetEnumerator() { return All().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // Rows of selected properties; here it lists the objects of ObjectType matching Criteria.
    public class XPView : XPBaseCollection
    {
        /// <summary>
        /// This stub has no Properties collection, so its items are the persistent objects
        /// themselves, whereas the library's XPView returns ViewRecord rows that hold only the
        /// values of the view properties listed in its Properties collection.
        /// </summary>
        public XPView() { }
    }
}
