// Stand-in for DevExpress XPO: persistent objects, Session/UnitOfWork (identity map, save, delete, commit) and XpoDefault.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public abstract class PersistentBase : INotifyPropertyChanged
    {
        internal bool isNew = true, isDeleted, dirty, loading;
        internal int? lockValue;
        internal object savedKey;   // key under which the row is stored (updates and deletes use it)
        internal readonly Dictionary<string, XPBaseCollection> collections = new Dictionary<string, XPBaseCollection>();
        public Session Session { get; }
        public XPClassInfo ClassInfo { get; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected PersistentBase(Session session)
        {
            Session = session ?? XpoDefault.Session;
            ClassInfo = XPClassInfo.Get(GetType());
            if (Session.constructingForLoad) { isNew = false; return; }
            Session.RegisterNew(this);
            AfterConstruction();
        }
        public virtual void AfterConstruction() { }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            T old = propertyValueHolder;
            propertyValueHolder = newValue;
            if (loading) return true;
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            var m = ClassInfo.FindMember(propertyName);
            if (m != null)
            {
                dirty = true;
                Session.MarkModified(this);
                if (m.AssociationName != null)   // keep loaded association collections on both owners in step
                {
                    (oldValue as PersistentBase)?.FindAssociationCollection(m.AssociationName)?.RemoveLoaded(this);
                    (newValue as PersistentBase)?.FindAssociationCollection(m.AssociationName)?.AddLoaded(this);
                }
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // the association collection named propertyName (child objects whose reference carries the same [Association] name)
        protected XPCollection<T> GetCollection<T>(string propertyName) where T : class
        {
            if (collections.TryGetValue(propertyName, out var c)) return (XPCollection<T>)c;
            var prop = GetType().GetProperty(propertyName);
            string assoc = ((AssociationAttribute)Attribute.GetCustomAttribute(prop, typeof(AssociationAttribute)))?.Name;
            var refMember = XPClassInfo.Get(typeof(T)).PersistentProperties.FirstOrDefault(m => m.AssociationName == assoc && m.MemberType.IsAssignableFrom(GetType()))
                ?? throw new InvalidOperationException("No reference with association '" + assoc + "' in " + typeof(T).Name + ".");
            var col = new XPCollection<T>(Session) { owner = this, ownerRef = refMember, associationName = assoc };
            collections[propertyName] = col;
            return col;
        }
        internal XPBaseCollection FindAssociationCollection(string assoc)
        {
            return collections.Values.FirstOrDefault(c => c.associationName == assoc);
        }

        public virtual void Save() { Session.Save(this); }
        public virtual void Delete() { Session.Delete(this); }
        public virtual void Reload() { Session.Reload(this); }
    }

    public class XPBaseObject : PersistentBase
    {
        public XPBaseObject(Session session) : base(session) { }
    }

    public class XPLiteObject : XPBaseObject
    {
        public XPLiteObject(Session session) : base(session) { }
    }

    // A plain Session writes on Save()/Delete(); a UnitOfWork collects them until CommitChanges.
    public class Session : Component, ISupportInitialize
    {
        IDataLayer dataLayer;
        internal bool constructingForLoad;
        internal int deleteVersion;
        readonly Dictionary<Type, Dictionary<object, PersistentBase>> map = new Dictionary<Type, Dictionary<object, PersistentBase>>();
        internal readonly List<PersistentBase> toSave = new List<PersistentBase>(), toDelete = new List<PersistentBase>();

        public Session() { }
        public Session(IContainer container) { container?.Add(this); }
        public Session(IDataLayer layer) { dataLayer = layer; }

        public IDataLayer DataLayer
        {
            get { return dataLayer ?? XpoDefault.DataLayer ?? throw new InvalidOperationException("No data layer: connect first (XpoDefault.DataLayer is not set)."); }
            set { dataLayer = value; }
        }
        public AutoCreateOption AutoCreateOption { get; set; } = AutoCreateOption.SchemaOnly;
        /// <summary>
        /// This setting and TrackPropertiesModifications are stored but never read by the code
        /// here, so setting them has no effect; in XPO, TrackPropertiesModifications makes an
        /// update write only the properties that changed.
        /// </summary>
        public bool? IsObjectModifiedOnNonPersistentPropertyChange { get; set; }
        public bool TrackPropertiesModifications { get; set; }
        internal ConnectionProviderSql Store
        {
            // Every database operation goes through this getter, so it throws unless the data
            // layer is a SimpleDataLayer holding the SQL provider; an XPO session works with any
            // IDataLayer implementation.
            get { return (DataLayer as SimpleDataLayer)?.Provider ?? throw new InvalidOperationException("The data layer has no SQL connection provider."); }
        }
        public void BeginInit() { }
        public void EndInit() { }

        // --- identity map ---
        Dictionary<object, PersistentBase> MapOf(XPClassInfo ci)
        {
            if (!map.TryGetValue(ci.ClassType, out var m)) map[ci.ClassType] = m = new Dictionary<object, PersistentBase>();
            return m;
        }
        internal void MapPut(PersistentBase o) { MapOf(o.ClassInfo)[o.savedKey] = o; }
        internal void MapRemove(PersistentBase o) { if (o.savedKey != null) MapOf(o.ClassInfo).Remove(o.savedKey); }
        public void DropIdentityMap() { map.Clear(); }

        internal PersistentBase GetObjectByKey(XPClassInfo ci, object key, bool includeDeleted)
        {
            if (key == null || key is DBNull) return null;
            key = ci.NormalizeKey(key);
            if (MapOf(ci).TryGetValue(key, out var o)) return o;
            var c = new SqlContext(Store, ci);
            return Store.Select(this, ci, c.KeyWhere(key), null, 0, includeDeleted, c).FirstOrDefault();
        }
        public XPQuery<T> Query<T>() { return new XPQuery<T>(this); }

        internal List<PersistentBase> LoadObjects(XPClassInfo ci, CriteriaOperator criteria, SortingCollection sorting, int top)
        {
            var c = new SqlContext(Store, ci);
            string where = ReferenceEquals(criteria, null) ? null : criteria.ToSql(c);
            string order = sorting != null && sorting.Count > 0 ? string.Join(", ", sorting.Cast<SortProperty>().Select(s => s.Property.ToSql(c) + (s.Direction == SortingDirection.Descending ? " DESC" : ""))) : null;
            return Store.Select(this, ci, where, order, top, false, c).Where(o => !o.isDeleted).ToList();
        }

        // builds or refreshes the object for one row read from the table
        internal PersistentBase Materialize(XPClassInfo ci, object[] row)
        {
            object key;
            if (ci.KeyProperty.SubMembers != null)
            {
                key = Activator.CreateInstance(ci.KeyProperty.MemberType);
                foreach (var sm in ci.KeyProperty.SubMembers) sm.Field.SetValue(key, XPClassInfo.ConvertTo(row[ci.Columns.IndexOf(sm)], sm.MemberType));
            }
            else key = ci.NormalizeKey(row[ci.Columns.IndexOf(ci.KeyProperty)]);
            var m = MapOf(ci);
            if (m.TryGetValue(key, out var o) && (o.dirty || o.isDeleted)) return o;
            if (o == null)
            {
                constructingForLoad = true;
                try { o = (PersistentBase)Activator.CreateInstance(ci.ClassType, this); }
                finally { constructingForLoad = false; }
                o.savedKey = key;
                m[key] = o;
            }
            Fill(o, row);
            return o;
        }
        void Fill(PersistentBase o, object[] row)
        {
            var ci = o.ClassInfo;
            o.loading = true;
            try
            {
                for (int i = 0; i < ci.Columns.Count; i++)
                {
                    var mi = ci.Columns[i];
                    object v = row[i];
                    if (mi == ci.LockField) { o.lockValue = v is DBNull || v == null ? (int?)null : Convert.ToInt32(v); continue; }
                    if (mi.IsService) continue;
                    if (mi.Converter != null) v = mi.Converter.ConvertFromStorageType(XPClassInfo.ConvertTo(v, mi.Converter.StorageType));
                    else if (mi.ReferenceType != null) v = GetObjectByKey(mi.ReferenceType, v, true);
                    else v = XPClassInfo.ConvertTo(v, mi.MemberType);
                    mi.SetValue(o, v);
                }
            }
            finally { o.loading = false; }
            o.isNew = false;
            o.dirty = false;
        }

        public void Reload(object obj)
        {
            var o = (PersistentBase)obj;
            if (o.isNew) return;
            var ci = o.ClassInfo;
            var c = new SqlContext(Store, ci);
            o.dirty = false;
            var rows = Store.ReadRows(ci, c.KeyWhere(o.savedKey), null, 0, true, c);
            if (rows.Count > 0) Fill(o, rows[0]);
        }

        // --- change tracking ---
        internal virtual void RegisterNew(PersistentBase o) { }
        internal virtual void MarkModified(PersistentBase o) { }

        public virtual void Save(object obj)
        {
            var o = (PersistentBase)obj;
            if (o.isDeleted) return;
            Store.EnsureSchema(ClassesOf(new[] { o }));
            Guarded(new[] { o }, () => SaveNow(o, new HashSet<PersistentBase>()));
        }

        // runs the writes in a transaction; on failure the objects get back the state they had before
        internal void Guarded(IEnumerable<PersistentBase> objs, Action work)
        {
            var all = objs.SelectMany(o => new[] { o }.Concat(o.ClassInfo.PersistentProperties.Where(m => m.ReferenceType != null)
                .Select(m => m.GetValue(o) as PersistentBase).Where(r => r != null))).Distinct().ToList();
            var state = all.Select(o => new object[] { o.isNew, o.dirty, o.savedKey, o.lockValue }).ToList();
            var saves = toSave.ToList(); var deletes = toDelete.ToList();
            try { Store.InTransaction(work); }
            catch
            {
                for (int i = 0; i < all.Count; i++)
                {
                    var o = all[i];
                    if ((bool)state[i][0] && !o.isNew) MapOf(o.ClassInfo).Remove(o.savedKey);
                    o.isNew = (bool)state[i][0]; o.dirty = (bool)state[i][1]; o.savedKey = state[i][2]; o.lockValue = (int?)state[i][3];
                    if (o.ClassInfo.KeyProperty.IsAutoGenerate && o.isNew) o.ClassInfo.KeyProperty.SetValue(o, XPClassInfo.ConvertTo(null, o.ClassInfo.KeyProperty.MemberType));
                }
                toSave.Clear(); toSave.AddRange(saves); toDelete.Clear(); toDelete.AddRange(deletes);
                throw;
            }
        }

        internal IEnumerable<XPClassInfo> ClassesOf(IEnumerable<PersistentBase> objs)
        {
            var seen = new HashSet<XPClassInfo>();
            var stack = new Stack<XPClassInfo>(objs.Select(o => o.ClassInfo));
            while (stack.Count > 0)
            {
                var ci = stack.Pop();
                if (!seen.Add(ci)) continue;
                foreach (var m in ci.PersistentProperties) if (m.ReferenceType != null) stack.Push(m.ReferenceType);
            }
            return seen;
        }

        // writes the object, first writing the new objects it references
        internal void SaveNow(PersistentBase o, HashSet<PersistentBase> done)
        {
            if (o.isDeleted || !done.Add(o)) return;
            foreach (var m in o.ClassInfo.PersistentProperties)
                if (m.ReferenceType != null && m.GetValue(o) is PersistentBase r && r.isNew && !r.isDeleted)
                    SaveNow(r, done);
            MapRemove(o);
            if (o.isNew) Store.Insert(o);
            else Store.Update(o);
            o.savedKey = o.ClassInfo.NormalizeKey(o.ClassInfo.KeyProperty.GetValue(o));
            o.isNew = false;
            o.dirty = false;
            MapPut(o);
            toSave.Remove(o);
        }

        public virtual void Delete(object obj)
        {
            if (obj is ICollection col) { Delete(col); return; }
            var o = (PersistentBase)obj;
            if (o.isDeleted) return;
            PrepareDelete(o);
            if (o.isNew) { o.isDeleted = true; toSave.Remove(o); return; }
            DeleteNow(o);
        }
        public void Delete(ICollection objects)
        {
            if (objects is XPBaseCollection xc) xc.Load();
            foreach (var o in objects.Cast<object>().ToList()) Delete(o);
        }

        // children of a deleted object lose their reference to it (aggregated ones are deleted with it);
        // it also leaves the association collections of the objects it references
        internal void PrepareDelete(PersistentBase o)
        {
            foreach (var p in o.GetType().GetProperties())
            {
                if (!typeof(XPBaseCollection).IsAssignableFrom(p.PropertyType) || !p.IsDefined(typeof(AssociationAttribute), true)) continue;
                var col = (XPBaseCollection)p.GetValue(o, null);
                bool aggregated = p.IsDefined(typeof(AggregatedAttribute), true);
                foreach (PersistentBase child in col.Cast<object>().ToList())
                {
                    if (aggregated) { Delete(child); continue; }
                    col.ownerRef.SetValue(child, null);
                    if (!(this is UnitOfWork) && !child.isNew) Save(child);
                }
            }
            foreach (var m in o.ClassInfo.PersistentProperties)
                if (m.AssociationName != null && m.GetValue(o) is PersistentBase r) r.FindAssociationCollection(m.AssociationName)?.RemoveLoaded(o);
            o.isDeleted = true;
            deleteVersion++;
        }
        internal void DeleteNow(PersistentBase o)
        {
            Store.EnsureSchema(new[] { o.ClassInfo });
            Store.Delete(o);
            MapRemove(o);
            toDelete.Remove(o);
            toSave.Remove(o);
        }

        public virtual void DropChanges() { }
        public object ExecuteScalar(string sql) { return Store.Scalar(sql); }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IContainer container) : base(container) { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }

        internal override void RegisterNew(PersistentBase o) { if (!toSave.Contains(o)) toSave.Add(o); }
        internal override void MarkModified(PersistentBase o) { if (!toSave.Contains(o)) toSave.Add(o); }
        public override void Save(object obj)
        {
            if (obj is ICollection col) { foreach (var o in col) Save(o); return; }
            MarkModified((PersistentBase)obj);
        }
        public override void Delete(object obj)
        {
            if (obj is ICollection col) { Delete(col); return; }
            var o = (PersistentBase)obj;
            if (o.isDeleted) return;
            PrepareDelete(o);
            toSave.Remove(o);
            if (!o.isNew && !toDelete.Contains(o)) toDelete.Add(o);
        }

        // new and changed objects (referenced ones first), then deletions, in one transaction
        public void CommitChanges()
        {
            if (toSave.Count == 0 && toDelete.Count == 0) return;
            Store.EnsureSchema(ClassesOf(toSave.Concat(toDelete)));
            var saves = toSave.ToList();
            var deletes = toDelete.ToList();
            Guarded(saves.Concat(deletes), () =>
            {
                var done = new HashSet<PersistentBase>();
                foreach (var o in saves) SaveNow(o, done);
                foreach (var o in deletes) Store.Delete(o);
            });
            foreach (var o in deletes) MapRemove(o);
            toSave.Clear();
            toDelete.Clear();
        }

        // forgets pending work: new objects are dropped, changed and deleted ones are read again from the database
        public override void DropChanges()
        {
            var changed = toSave.Concat(toDelete).Where(o => !o.isNew).ToList();
            foreach (var o in toSave.Where(o => o.isNew)) o.isDeleted = true;
            toSave.Clear();
            toDelete.Clear();
            foreach (var o in changed)
            {
                o.isDeleted = false;
                o.dirty = false;
                try { Reload(o); } catch { }
            }
            deleteVersion++;
        }
    }

    public static class XpoDefault
    {
        static Session session;
        public static IDataLayer DataLayer { get; set; }
        public static Session Session
        {
            get { return session ?? (session = new Session()); }
            set { session = value; }
        }

        // opens the connection (a failure to open leaves it closed for the caller to notice)
        public static IDataStore GetConnectionProvider(IDbConnection connection, AutoCreateOption autoCreateOption)
        {
            if (connection.State != ConnectionState.Open)
            {
                try { connection.Open(); }
                catch (Exception e) { System.Diagnostics.Trace.WriteLine("XPO: cannot open the connection: " + e.Message); }
            }
            return new ConnectionProviderSql(connection, autoCreateOption);
        }
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
        {
            return GetConnectionProvider(ConnectionProviderSql.CreateConnection(connectionString), autoCreateOption);
        }
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect)
        {
            var p = (ConnectionProviderSql)GetConnectionProvider(connectionString, autoCreateOption);
            objectsToDisposeOnDisconnect = new IDisposable[] { p.Connection };
            return p;
        }
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            return new SimpleDataLayer(GetConnectionProvider(connectionString, autoCreateOption));
        }
    }

    /// <summary>
    /// This is an empty marker interface here, while the XPO IDataLayer declares the members a
    /// session uses to reach its store.
    /// </summary>
    public interface IDataLayer : IDisposable { }

    public class SimpleDataLayer : IDataLayer
    {
        internal ConnectionProviderSql Provider { get; }
        public SimpleDataLayer(IDataStore provider)
        {
            // Any store other than ConnectionProviderSql is rejected with ArgumentException, while
            // XPO's SimpleDataLayer accepts any IDataStore.
            Provider = provider as ConnectionProviderSql ?? throw new ArgumentException("Unsupported data store.");
        }
        /// <summary>
        /// Dispose does nothing here, and no constructor takes objects to dispose on disconnect;
        /// XPO's SimpleDataLayer disposes the objects it is given that way.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.Xpo.DB.Exceptions
{
    public class LockingException : Exception
    {
        public LockingException() : base("Cannot persist the object. It was modified or deleted (purged) by another application.") { }
    }
}

namespace DevExpress.Xpo.DB.Helpers
{
    /// <summary>
    /// This class has no members here, while the XPO class offers static helpers for working with
    /// connection strings.
    /// </summary>
    public static class ConnectionStringHelper { }
}
