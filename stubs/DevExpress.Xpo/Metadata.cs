// Stand-in for DevExpress XPO attributes, value converters and class metadata (DevExpress.Xpo.Metadata), read by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
        public bool AutoGenerate { get; set; }
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public const int DefaultStringMappingFieldSize = 100;
        public const int Unlimited = -1;
        public int Size { get; }
        public SizeAttribute(int size) { Size = size; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public string Name { get; }
        public Type ElementType { get; }
        public AssociationAttribute(string name) { Name = name; }
        public AssociationAttribute(string name, Type elementType) { Name = name; ElementType = elementType; }
    }

    /// <summary>
    /// Only a parameterless constructor and a Name exist here; the XPO attribute also has a Unique
    /// property and constructors that name further columns for a multi-column index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IndexedAttribute : Attribute
    {
        public string Name { get; set; }
        public IndexedAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class PersistentAttribute : Attribute
    {
        public string MapTo { get; }
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class NonPersistentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AggregatedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DeferredDeletionAttribute : Attribute
    {
        public bool Enabled { get; }
        public DeferredDeletionAttribute(bool enabled) { Enabled = enabled; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OptimisticLockingAttribute : Attribute
    {
        public bool Enabled { get; }
        public OptimisticLockingAttribute(bool enabled) { Enabled = enabled; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValueConverterAttribute : Attribute
    {
        public Type ConverterType { get; }
        public ValueConverter Converter { get; }
        public ValueConverterAttribute(Type converterType) { ConverterType = converterType; Converter = (ValueConverter)Activator.CreateInstance(converterType); }
    }
}

namespace DevExpress.Xpo.Metadata
{
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }

    // Stores an Image as the bytes of a PNG (reads back any format GDI+ decodes).
    public class ImageValueConverter : ValueConverter
    {
        public override Type StorageType { get { return typeof(byte[]); } }
        public override object ConvertToStorageType(object value)
        {
            if (!(value is Image img)) return null;
            using (var ms = new MemoryStream()) { img.Save(ms, System.Drawing.Imaging.ImageFormat.Png); return ms.ToArray(); }
        }
        public override object ConvertFromStorageType(object value)
        {
            if (!(value is byte[] b) || b.Length == 0) return null;
            return Image.FromStream(new MemoryStream(b));
        }
    }

    public class XPMemberInfo
    {
        public string Name { get; internal set; }
        public string MappingField { get; internal set; }
        public Type MemberType { get; internal set; }
        public bool IsKey { get; internal set; }
        public bool IsAutoGenerate { get; internal set; }
        public int Size { get; internal set; } = SizeAttribute.DefaultStringMappingFieldSize;
        public string AssociationName { get; internal set; }
        public ValueConverter Converter { get; internal set; }
        public XPClassInfo ReferenceType { get { return XPClassInfo.IsPersistentType(MemberType) ? XPClassInfo.Get(MemberType) : null; } }
        internal PropertyInfo Prop;
        internal FieldInfo Field;
        internal XPMemberInfo Owner;            // struct member: the compound-key field holding the struct
        internal List<XPMemberInfo> SubMembers; // compound key: the struct's columns
        internal bool IsService;                // OptimisticLockField / GCRecord

        public object GetValue(object obj)
        {
            if (Owner != null) obj = Owner.GetValue(obj);
            if (obj == null || IsService) return null;
            return Prop != null ? Prop.GetValue(obj, null) : Field.GetValue(obj);
        }
        public void SetValue(object obj, object value)
        {
            if (Owner != null)
            {
                object st = Owner.GetValue(obj);
                Field.SetValue(st, value);
                Owner.SetValue(obj, st);
                return;
            }
            if (Prop != null) Prop.SetValue(obj, value, null); else Field.SetValue(obj, value);
        }
        // the value as stored in the column: references as their key, converted values, enums as int
        internal object ToStorage(object v)
        {
            if (Converter != null) return Converter.ConvertToStorageType(v);
            if (v is PersistentBase pb) return pb.ClassInfo.KeyProperty.GetValue(pb);
            if (v != null && v.GetType().IsEnum) return Convert.ToInt32(v);
            return v;
        }
        internal Type StorageType
        {
            get
            {
                if (Converter != null) return Converter.StorageType;
                var r = ReferenceType;
                if (r != null) return r.KeyProperty.StorageType;
                var t = Nullable.GetUnderlyingType(MemberType) ?? MemberType;
                return t.IsEnum ? typeof(int) : t;
            }
        }
    }

    public class XPClassInfo
    {
        /// <summary>
        /// Class metadata comes from one static cache per type, filled through the public static
        /// Get; in XPO an XPClassInfo is obtained from a metadata dictionary, for example through
        /// Session.GetClassInfo.
        /// </summary>
        static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        public Type ClassType { get; }
        public string TableName { get; }
        public XPMemberInfo KeyProperty { get; }
        public List<XPMemberInfo> PersistentProperties { get; } = new List<XPMemberInfo>();
        internal List<XPMemberInfo> Columns = new List<XPMemberInfo>();
        internal XPMemberInfo LockField, GCRecord;

        public static bool IsPersistentType(Type t) { return t != null && typeof(PersistentBase).IsAssignableFrom(t) && !t.IsAbstract; }

        public static XPClassInfo Get(Type t)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(t, out var ci)) cache[t] = ci = new XPClassInfo(t);
                return ci;
            }
        }

        XPClassInfo(Type t)
        {
            ClassType = t;
            TableName = t.GetCustomAttribute<PersistentAttribute>()?.MapTo ?? t.Name;
            const BindingFlags bf = BindingFlags.Public | BindingFlags.Instance;
            var members = t.GetProperties(bf).Where(p => p.GetIndexParameters().Length == 0 && p.DeclaringType.Assembly != typeof(XPClassInfo).Assembly
                    && (p.CanWrite && p.GetSetMethod() != null || p.IsDefined(typeof(PersistentAttribute))) && !IsCollection(p.PropertyType)).Cast<MemberInfo>()
                .Concat(t.GetFields(bf).Where(f => !f.IsInitOnly && f.DeclaringType.Assembly != typeof(XPClassInfo).Assembly))
                .Where(m => !m.IsDefined(typeof(NonPersistentAttribute)))
                .OrderBy(m => m.MetadataToken);
            foreach (var m in members)
            {
                var mi = Make(m, null);
                PersistentProperties.Add(mi);
                if (mi.IsKey && KeyProperty == null) KeyProperty = mi;
                if (mi.SubMembers != null) Columns.AddRange(mi.SubMembers); else Columns.Add(mi);
            }
            if (KeyProperty == null)
                throw new InvalidOperationException("The persistent class " + t.Name + " has no [Key] member.");
            bool lite = typeof(XPLiteObject).IsAssignableFrom(t);
            if (!lite && (t.GetCustomAttribute<OptimisticLockingAttribute>()?.Enabled ?? true))
                Columns.Add(LockField = new XPMemberInfo { Name = "OptimisticLockField", MappingField = "OptimisticLockField", MemberType = typeof(int?), IsService = true });
            if (!lite && (t.GetCustomAttribute<DeferredDeletionAttribute>()?.Enabled ?? true))
                Columns.Add(GCRecord = new XPMemberInfo { Name = "GCRecord", MappingField = "GCRecord", MemberType = typeof(int?), IsService = true });
        }

        static bool IsCollection(Type t) { return typeof(XPBaseCollection).IsAssignableFrom(t); }

        static XPMemberInfo Make(MemberInfo m, XPMemberInfo owner)
        {
            var mi = new XPMemberInfo { Name = m.Name, Owner = owner, Prop = m as PropertyInfo, Field = m as FieldInfo };
            mi.MemberType = mi.Prop?.PropertyType ?? mi.Field.FieldType;
            mi.MappingField = m.GetCustomAttribute<PersistentAttribute>()?.MapTo ?? m.Name;
            var key = m.GetCustomAttribute<KeyAttribute>();
            if (key != null) { mi.IsKey = true; mi.IsAutoGenerate = key.AutoGenerate; }
            var size = m.GetCustomAttribute<SizeAttribute>();
            if (size != null) mi.Size = size.Size;
            mi.AssociationName = m.GetCustomAttribute<AssociationAttribute>()?.Name;
            mi.Converter = m.GetCustomAttribute<ValueConverterAttribute>()?.Converter;
            var mt = mi.MemberType;
            if (mi.Converter == null && mt.IsUserStruct())
                mi.SubMembers = mt.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => Make(f, mi)).ToList();
            return mi;
        }

        public XPMemberInfo FindMember(string name)
        {
            return PersistentProperties.FirstOrDefault(m => m.Name == name) ?? PersistentProperties.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? Columns.FirstOrDefault(m => string.Equals(m.MappingField, name, StringComparison.OrdinalIgnoreCase));
        }
        public XPMemberInfo GetMember(string name)
        {
            return FindMember(name) ?? throw new InvalidOperationException("Property '" + name + "' not found in " + ClassType.Name + ".");
        }

        // the key of an object or a raw key converted to the key's type (so identity-map lookups agree)
        internal object NormalizeKey(object key)
        {
            if (key is PersistentBase pb) return KeyProperty.GetValue(pb);
            return ConvertTo(key, KeyProperty.MemberType);
        }

        // --- value helpers shared by criteria evaluation and loading ---
        internal static bool IsNumeric(object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return true;
            }
            return false;
        }
        // a persistent object compares as its key; enums as numbers
        internal static object Simple(object v)
        {
            if (v is PersistentBase pb) return pb.ClassInfo.KeyProperty.GetValue(pb);
            if (v != null && v.GetType().IsEnum) return Convert.ToInt32(v);
            return v;
        }
        public static object ConvertTo(object v, Type t)
        {
            if (v == null || v is DBNull) return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, v is string es ? Convert.ToInt32(es, CultureInfo.InvariantCulture) : Convert.ToInt64(v));
            if (t == typeof(Guid)) return v is byte[] gb ? new Guid(gb) : new Guid(v.ToString());
            if (t == typeof(bool) && v is string bs) return bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (t == typeof(TimeSpan)) return v is TimeSpan ? v : TimeSpan.FromTicks(Convert.ToInt64(v));
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
        // value of a (dotted) property path, e.g. "Id_Proj.Id"; non-persistent public properties work too
        internal static object EvalPath(object obj, string path)
        {
            foreach (var part in path.Trim('[', ']').Split('.'))
            {
                if (obj == null) return null;
                if (part == "This") continue;
                var t = obj.GetType();
                var p = t.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null) { obj = p.GetValue(obj, null); continue; }
                var f = t.GetField(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (f != null) { obj = f.GetValue(obj); continue; }
                if (obj is PersistentBase pb && pb.ClassInfo.FindMember(part) is XPMemberInfo m) { obj = m.GetValue(obj); continue; }
                throw new InvalidOperationException("Property '" + part + "' not found in " + t.Name + ".");
            }
            return obj;
        }
    }

    static class TypeExt
    {
        // a user struct (compound key), not a primitive/decimal/DateTime/Guid/enum
        public static bool IsUserStruct(this Type t)
        {
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && Nullable.GetUnderlyingType(t) == null
                && t != typeof(decimal) && t != typeof(DateTime) && t != typeof(Guid) && t != typeof(TimeSpan);
        }
    }
}
