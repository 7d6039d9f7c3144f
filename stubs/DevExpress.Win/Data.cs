// Stand-in helper for DevExpress data binding: reads lists and field values (incl. "Ref.Field", "Ref!" and "Ref!Key") from any data source.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DevExpress.XtraGrid {
    static class DataHelper {
        static readonly IList Empty = new object[0];

        /// <summary>The rows of a data source: DataTable/DataSet (its DataView), IListSource, IList, or any IEnumerable.</summary>
        public static IList GetList(object source, string member) {
            switch (source) {
                case null: return Empty;
                case DataSet ds:
                    var t = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member];
                    return t == null ? Empty : (IList)t.DefaultView;
                case DataTable dt: return dt.DefaultView;
                case IListSource ls: return ls.GetList();
                case IList l: return l;
                case string _: return Empty;
                case IEnumerable e: return e.Cast<object>().ToList();
                default: return Empty;
            }
        }

        /// <summary>Field names of the items of a list, for views that have no columns of their own.</summary>
        public static string[] GetFieldNames(IList list) {
            if (list is DataView dv) return dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            PropertyDescriptorCollection props = list is ITypedList tl ? tl.GetItemProperties(null)
                : list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : null;
            if (props == null) return new string[0];
            return props.Cast<PropertyDescriptor>()
                .Where(p => p.IsBrowsable && (p.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType)))
                .Select(p => p.Name).ToArray();
        }

        static PropertyDescriptor Prop(object row, string name) {
            var p = TypeDescriptor.GetProperties(row).Find(name, false);
            return p ?? TypeDescriptor.GetProperties(row).Find(name, true);
        }

        /// <summary>Key of an object: a property marked [Key], else Oid/Id.</summary>
        public static object GetKey(object o) {
            if (o == null) return null;
            foreach (var pi in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (pi.GetCustomAttributes(true).Any(a => a.GetType().Name == "KeyAttribute") && pi.GetIndexParameters().Length == 0)
                    return pi.GetValue(o, null);
            var p = o.GetType().GetProperty("Oid") ?? o.GetType().GetProperty("Id");
            return p?.GetValue(o, null);
        }

        /// <summary>Value of a field path in a row; null when a link on the way is empty.</summary>
        public static object GetValue(object row, string path) {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object cur = row;
            foreach (var part in path.Split('.')) {
                if (cur == null || cur is DBNull) return null;
                string name = part;
                bool self = false, key = false;
                int bang = part.IndexOf('!');
                if (bang >= 0) { name = part.Substring(0, bang); self = true; key = part.Substring(bang + 1) == "Key"; }
                cur = GetField(cur, name);
                if (self && key) cur = cur is DBNull ? cur : GetKey(cur);
            }
            return cur;
        }

        /// <summary>Whether a row has a field of this name (a path's first part).</summary>
        public static bool HasField(object row, string path) {
            string name = path.Split('.')[0].Split('!')[0];
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(name);
            if (row is DataRow dr) return dr.Table.Columns.Contains(name);
            return row != null && Prop(row, name) != null;
        }

        static object GetField(object row, string name) {
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(name) ? drv[name] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(name) ? dr[name] : null;
            var p = Prop(row, name);
            if (p != null) return p.GetValue(row);
            return null;
        }

        /// <summary>Writes a value into a row's field, converting text to the field's type.</summary>
        public static void SetValue(object row, string path, object value) {
            if (row == null || string.IsNullOrEmpty(path)) return;
            int dot = path.LastIndexOf('.');
            if (dot > 0) { row = GetValue(row, path.Substring(0, dot)); path = path.Substring(dot + 1); }
            if (row == null) return;
            path = path.TrimEnd('!');
            if (row is DataRowView drv) {
                var col = drv.Row.Table.Columns[path];
                if (col == null || col.ReadOnly) return;
                var v = Convert(value, col.DataType);
                drv.Row[path] = v ?? DBNull.Value;
                return;
            }
            var p = Prop(row, path);
            if (p == null || p.IsReadOnly) return;
            p.SetValue(row, Convert(value, p.PropertyType));
        }

        /// <summary>Converts a value (often text typed in a cell) to a type; empty text becomes null/default.</summary>
        public static object Convert(object value, Type type) {
            if (value is DBNull) value = null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value is string s0 && s0 == "" && t != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            try {
                if (t.IsEnum) return value is string es ? Enum.Parse(t, es) : Enum.ToObject(t, value);
                if (value is string s) {
                    var conv = TypeDescriptor.GetConverter(t);
                    if (conv.CanConvertFrom(typeof(string))) {
                        try { return conv.ConvertFromString(null, CultureInfo.CurrentCulture, s); }
                        catch (Exception) { return conv.ConvertFromString(null, CultureInfo.InvariantCulture, s.Replace(',', '.')); }
                    }
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return System.Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            } catch (Exception) { }
            return value;
        }

        /// <summary>Loose equality for keys: 1 (int) equals 1u, "1" and 1L.</summary>
        public static bool SameValue(object a, object b) {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string) && !(a is bool) && !(b is bool))
                try { return System.Convert.ToDecimal(a) == System.Convert.ToDecimal(b); } catch (Exception) { }
            return string.Equals(System.Convert.ToString(a, CultureInfo.InvariantCulture), System.Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>Names of the list-valued members of a row (its detail relations), in DevExpress order.</summary>
        public static string[] GetRelations(object row) {
            if (row is DataRowView drv) return drv.Row.Table.ChildRelations.Cast<DataRelation>().Select(r => r.RelationName).ToArray();
            if (row == null) return new string[0];
            return TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>()
                .Where(p => typeof(IList).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsArray)
                .Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public static object GetRelation(object row, string relation) {
            if (row is DataRowView drv) return drv.Row.Table.ChildRelations.Contains(relation) ? drv.CreateChildView(relation) : null;
            return row == null ? null : GetField(row, relation);
        }
    }
}
