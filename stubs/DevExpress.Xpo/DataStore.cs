// Stand-in for DevExpress XPO data stores (DevExpress.Xpo.DB): SQL over the IDbConnection handed in, tables made from the persistent classes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }

    /// <summary>
    /// An empty interface in this stub, whereas XPO's IDataStore declares members such as
    /// AutoCreateOption, UpdateSchema, SelectData and ModifyData.
    /// </summary>
    public interface IDataStore { }

    // MySQL/MariaDB (backtick quoting, LIMIT, LAST_INSERT_ID) or MS SQL/Access ([ ] quoting, TOP, identity)
    public class ConnectionProviderSql : IDataStore, IDisposable
    {
        public IDbConnection Connection { get; }
        public AutoCreateOption AutoCreateOption { get; }
        internal readonly bool Brackets, Access;
        readonly HashSet<string> ensured = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        IDbTransaction tx;

        /// <summary>
        /// In XPO, ConnectionProviderSql is an abstract base with a separate subclass for each
        /// database; here this one concrete class serves every database and chooses its dialect
        /// from the connection's type name.
        /// </summary>
        public ConnectionProviderSql(IDbConnection connection, AutoCreateOption autoCreateOption)
        {
            Connection = connection;
            AutoCreateOption = autoCreateOption;
            string n = connection.GetType().Name;
            Access = n.StartsWith("OleDb") || n.StartsWith("Odbc");
            Brackets = Access || n == "SqlConnection";
        }

        // "XpoProvider=MySql;..." style strings; the ADO.NET type is found by name so no driver is referenced here
        internal static IDbConnection CreateConnection(string connectionString)
        {
            var parts = connectionString.Split(';').Where(p => p.Trim().Length > 0).ToList();
            string prov = parts.Select(p => p.Split('=')).Where(kv => kv[0].Trim().Equals("XpoProvider", StringComparison.OrdinalIgnoreCase)).Select(kv => kv[1].Trim()).FirstOrDefault() ?? "MSSqlServer";
            string cs = string.Join(";", parts.Where(p => !p.Trim().StartsWith("XpoProvider", StringComparison.OrdinalIgnoreCase)));
            string typeName = prov.StartsWith("MySql", StringComparison.OrdinalIgnoreCase) ? "MySql.Data.MySqlClient.MySqlConnection, MySql.Data"
                : prov.StartsWith("MSAccess", StringComparison.OrdinalIgnoreCase) ? "System.Data.OleDb.OleDbConnection, System.Data"
                : "System.Data.SqlClient.SqlConnection, System.Data";
            var t = Type.GetType(typeName) ?? throw new InvalidOperationException("Provider " + prov + " is not available.");
            return (IDbConnection)Activator.CreateInstance(t, cs);
        }

        internal string Quote(string id) { return Brackets ? "[" + id + "]" : "`" + id.Replace("`", "``") + "`"; }
        internal string ParamName(int i) { return "@p" + i; }

        IDbCommand Command(string sql, IList<object> prms)
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = tx;
            if (prms != null)
                for (int i = 0; i < prms.Count; i++)
                {
                    var p = cmd.CreateParameter();
                    p.ParameterName = ParamName(i);
                    p.Value = prms[i] ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            return cmd;
        }
        internal int NonQuery(string sql, IList<object> prms = null) { using (var cmd = Command(sql, prms)) return cmd.ExecuteNonQuery(); }
        internal object Scalar(string sql, IList<object> prms = null)
        {
            using (var cmd = Command(sql, prms))
            {
                object r = cmd.ExecuteScalar();
                return r is DBNull ? null : r;
            }
        }

        internal void InTransaction(Action work)
        {
            if (tx != null) { work(); return; }
            if (Connection.State != ConnectionState.Open) Connection.Open();
            tx = Connection.BeginTransaction();
            try { work(); tx.Commit(); }
            catch { try { tx.Rollback(); } catch { } throw; }
            finally { tx.Dispose(); tx = null; }
        }

        // --- schema ---
        internal void EnsureSchema(IEnumerable<XPClassInfo> classes) { foreach (var ci in classes.ToList()) EnsureTable(ci); }
        internal void EnsureTable(XPClassInfo ci)
        {
            // DatabaseAndSchema and SchemaOnly act the same here, only adding missing tables and
            // columns, while XPO with DatabaseAndSchema also creates a missing database.
            if (AutoCreateOption == AutoCreateOption.None || AutoCreateOption == AutoCreateOption.SchemaAlreadyExists || !ensured.Add(ci.TableName)) return;
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool exists;
            try
            {
                using (var cmd = Command("SELECT * FROM " + Quote(ci.TableName) + " WHERE 1=0", null))
                using (var r = cmd.ExecuteReader())
                    for (int i = 0; i < r.FieldCount; i++) existing.Add(r.GetName(i));
                exists = true;
            }
            catch { exists = false; }
            if (!exists)
            {
                var keys = ci.Columns.Where(c => c.IsKey || c.Owner != null && c.Owner.IsKey).ToList();
                string sql = "CREATE TABLE " + Quote(ci.TableName) + " (" + string.Join(", ", ci.Columns.Select(c => Quote(c.MappingField) + " " + ColumnType(c)))
                    + ", PRIMARY KEY (" + string.Join(", ", keys.Select(k => Quote(k.MappingField))) + "))" + (Brackets ? "" : " DEFAULT CHARSET=utf8mb4");
                NonQuery(sql);
                return;
            }
            foreach (var c in ci.Columns.Where(c => !existing.Contains(c.MappingField)))
                NonQuery("ALTER TABLE " + Quote(ci.TableName) + " ADD " + Quote(c.MappingField) + " " + ColumnType(c));
        }

        string ColumnType(XPMemberInfo m)
        {
            bool key = m.IsKey || m.Owner != null && m.Owner.IsKey;
            var t = m.StorageType;
            if (m.IsAutoGenerate && m.ReferenceType == null)
                return Access ? "COUNTER" : Brackets ? TypeName(t, m.Size) + " IDENTITY(1,1) NOT NULL" : TypeName(t, m.Size) + " NOT NULL AUTO_INCREMENT";
            return TypeName(t, key && t == typeof(string) && m.Size <= 0 ? 255 : m.Size) + (key ? " NOT NULL" : " NULL");
        }

        string TypeName(Type t, int size)
        {
            bool my = !Brackets;
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.String: return size <= 0 || size > 4000 ? (my ? "LONGTEXT" : Access ? "MEMO" : "NVARCHAR(MAX)") : (my ? "VARCHAR(" : "NVARCHAR(") + size + ")";
                case TypeCode.Boolean: return my ? "TINYINT(1)" : "BIT";
                case TypeCode.Byte: return my ? "TINYINT UNSIGNED" : "TINYINT";
                case TypeCode.SByte: return my ? "TINYINT" : "SMALLINT";
                case TypeCode.Int16: return "SMALLINT";
                case TypeCode.UInt16: return my ? "SMALLINT UNSIGNED" : "INT";
                case TypeCode.Int32: return "INT";
                case TypeCode.UInt32: return my ? "INT UNSIGNED" : "BIGINT";
                case TypeCode.Int64: return "BIGINT";
                case TypeCode.UInt64: return my ? "BIGINT UNSIGNED" : "DECIMAL(20,0)";
                case TypeCode.Single: return my ? "FLOAT" : "REAL";
                case TypeCode.Double: return my ? "DOUBLE" : "FLOAT";
                case TypeCode.Decimal: return my ? "DECIMAL(28,8)" : "MONEY";
                case TypeCode.DateTime: return my ? "DATETIME(3)" : "DATETIME";
                case TypeCode.Char: return my ? "CHAR(1)" : "NCHAR(1)";
            }
            if (t == typeof(Guid)) return my ? "CHAR(36)" : "UNIQUEIDENTIFIER";
            if (t == typeof(byte[])) return my ? "LONGBLOB" : Access ? "IMAGE" : "VARBINARY(MAX)";
            if (t == typeof(TimeSpan)) return "BIGINT";
            throw new NotSupportedException("No column type for " + t.Name + ".");
        }

        // --- rows ---
        internal List<object[]> ReadRows(XPClassInfo ci, string where, string order, int top, bool includeDeleted, SqlContext c)
        {
            EnsureTable(ci);
            if (ci.GCRecord != null && !includeDeleted) where = (where == null ? "" : where + " AND ") + "N0." + Quote("GCRecord") + " IS NULL";
            string sql = "SELECT " + (top > 0 && Brackets ? "TOP " + top + " " : "") + string.Join(", ", ci.Columns.Select(m => "N0." + Quote(m.MappingField)))
                + " FROM " + Quote(ci.TableName) + " AS N0" + (where != null ? " WHERE " + where : "") + (order != null ? " ORDER BY " + order : "")
                + (top > 0 && !Brackets ? " LIMIT " + top : "");
            var rows = new List<object[]>();
            using (var cmd = Command(sql, c.Params))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            return rows;
        }
        internal List<PersistentBase> Select(Session s, XPClassInfo ci, string where, string order, int top, bool includeDeleted, SqlContext c = null)
        {
            // rows are read in full before objects are built, since building may query referenced objects
            return ReadRows(ci, where, order, top, includeDeleted, c ?? new SqlContext(this, ci)).Select(r => s.Materialize(ci, r)).ToList();
        }

        object ColumnValue(PersistentBase o, XPMemberInfo m)
        {
            if (m == o.ClassInfo.LockField) return o.lockValue ?? 0;
            if (m.IsService) return null;
            return m.ToStorage(m.GetValue(o));
        }

        internal void Insert(PersistentBase o)
        {
            var ci = o.ClassInfo;
            var cols = ci.Columns.Where(m => !m.IsAutoGenerate).ToList();
            var c = new SqlContext(this, ci);
            o.lockValue = ci.LockField != null ? 0 : (int?)null;
            string sql = "INSERT INTO " + Quote(ci.TableName) + " (" + string.Join(", ", cols.Select(m => Quote(m.MappingField))) + ") VALUES ("
                + string.Join(", ", cols.Select(m => c.AddParam(ColumnValue(o, m)))) + ")";
            NonQuery(sql, c.Params);
            if (ci.KeyProperty.IsAutoGenerate)
            {
                object id = Scalar(Access ? "SELECT @@IDENTITY" : Brackets ? "SELECT SCOPE_IDENTITY()" : "SELECT LAST_INSERT_ID()");
                o.loading = true;
                try { ci.KeyProperty.SetValue(o, XPClassInfo.ConvertTo(id, ci.KeyProperty.MemberType)); }
                finally { o.loading = false; }
            }
        }

        internal void Update(PersistentBase o)
        {
            var ci = o.ClassInfo;
            var c = new SqlContext(this, ci);
            var cols = ci.Columns.Where(m => !m.IsService && !m.IsAutoGenerate).ToList();
            string set = string.Join(", ", cols.Select(m => Quote(m.MappingField) + "=" + c.AddParam(ColumnValue(o, m))));
            int? oldLock = o.lockValue;
            if (ci.LockField != null) set += ", " + Quote("OptimisticLockField") + "=" + c.AddParam((oldLock ?? 0) + 1);
            string where = c.KeyWhere(o.savedKey, false);
            if (ci.LockField != null) where += " AND " + LockCheck(c, oldLock);
            int n = NonQuery("UPDATE " + Quote(ci.TableName) + " SET " + set + " WHERE " + where, c.Params);
            if (n == 0 && ci.LockField != null) throw new LockingException();
            if (ci.LockField != null) o.lockValue = (oldLock ?? 0) + 1;
        }
        string LockCheck(SqlContext c, int? oldLock)
        {
            return oldLock == null ? Quote("OptimisticLockField") + " IS NULL" : Quote("OptimisticLockField") + "=" + c.AddParam(oldLock.Value);
        }

        // deferred deletion marks the row (GCRecord); otherwise it is removed
        internal void Delete(PersistentBase o)
        {
            var ci = o.ClassInfo;
            var c = new SqlContext(this, ci);
            if (ci.GCRecord != null)
            {
                string set = Quote("GCRecord") + "=" + c.AddParam(new Random().Next(1, int.MaxValue));
                if (ci.LockField != null) set += ", " + Quote("OptimisticLockField") + "=" + c.AddParam((o.lockValue ?? 0) + 1);
                string where = c.KeyWhere(o.savedKey, false) + (ci.LockField != null ? " AND " + LockCheck(c, o.lockValue) : "");
                if (NonQuery("UPDATE " + Quote(ci.TableName) + " SET " + set + " WHERE " + where, c.Params) == 0 && ci.LockField != null) throw new LockingException();
            }
            else NonQuery("DELETE FROM " + Quote(ci.TableName) + " WHERE " + c.KeyWhere(o.savedKey, false), c.Params);
        }

        public void Dispose() { Connection.Dispose(); }
    }
}

namespace DevExpress.Xpo
{
    using DevExpress.Xpo.DB;

    // Builds SQL for criteria on one class: properties become (aliased) columns, references compare by key, values become parameters.
    class SqlContext
    {
        readonly ConnectionProviderSql store;
        readonly XPClassInfo ci;
        readonly string alias;
        public readonly List<object> Params;
        int aliasCount;

        public SqlContext(ConnectionProviderSql store, XPClassInfo ci) : this(store, ci, "N0", new List<object>()) { }
        SqlContext(ConnectionProviderSql store, XPClassInfo ci, string alias, List<object> prms) { this.store = store; this.ci = ci; this.alias = alias; Params = prms; }

        public string AddParam(object v)
        {
            if (v is PersistentBase pb) v = XPClassInfo.Simple(pb);
            else if (v != null && v.GetType().IsEnum) v = Convert.ToInt32(v);
            Params.Add(v);
            return store.ParamName(Params.Count - 1);
        }

        public string KeyWhere(object key, bool qualified = true)
        {
            var k = ci.KeyProperty;
            string q = qualified ? alias + "." : "";
            if (k.SubMembers == null) return q + store.Quote(k.MappingField) + "=" + AddParam(key);
            return string.Join(" AND ", k.SubMembers.Select(sm => q + store.Quote(sm.MappingField) + "=" + AddParam(sm.Field.GetValue(key))));
        }

        // "Name", "Id_Proj", "Id_Proj.Id", "Id_Proj.Owner.Name": a reference followed by anything but its key becomes a subquery
        public string PropertySql(string path)
        {
            var parts = path.Trim('[', ']').Split(new[] { '.' }, 2);
            var m = ci.GetMember(parts[0]);
            string col = alias + "." + store.Quote(m.MappingField);
            if (parts.Length == 1) return col;
            var rc = m.ReferenceType ?? throw new InvalidOperationException(path + ": " + m.Name + " is not a reference.");
            var next = rc.FindMember(parts[1]);
            if (next != null && next == rc.KeyProperty) return col;
            store.EnsureTable(rc);
            string a = alias + "_" + (++aliasCount);
            var sub = new SqlContext(store, rc, a, Params);
            return "(SELECT " + sub.PropertySql(parts[1]) + " FROM " + store.Quote(rc.TableName) + " AS " + a + " WHERE " + a + "." + store.Quote(rc.KeyProperty.MappingField) + "=" + col + ")";
        }

        // a value compared with the property at path, in the property's stored form ("5" for an int column becomes 5)
        public object ValueFor(string path, object v)
        {
            if (v == null) return null;
            var cur = ci;
            XPMemberInfo m = null;
            foreach (var part in path.Trim('[', ']').Split('.'))
            {
                if (cur == null) return v;
                m = cur.FindMember(part);
                if (m == null) return v;
                cur = m.ReferenceType;
            }
            if (v is PersistentBase pb) return XPClassInfo.Simple(pb);
            try
            {
                if (m.Converter != null) return m.Converter.StorageType.IsInstanceOfType(v) ? v : m.Converter.ConvertToStorageType(v);
                if (m.SubMembers != null) return v;
                return XPClassInfo.ConvertTo(v, m.StorageType);
            }
            catch { return v; }
        }
    }
}
