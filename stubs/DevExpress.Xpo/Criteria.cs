// Stand-in for DevExpress.Data.Filtering (XPO criteria): criteria tree, string parser, SQL with parameters and in-memory evaluation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, Plus, Minus, Multiply, Divide, Modulo, BitwiseAnd, BitwiseOr }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { Not, IsNull, Minus, BitwiseNot }

    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new CriteriaParser(criteria, parameters).ParseAll();
        }
        internal abstract string ToSql(SqlContext c);
        internal abstract object Eval(object obj);
        internal static bool IsTrue(object v) { return v is bool b && b; }
    }

    public class OperandProperty : CriteriaOperator
    {
        public string PropertyName;
        public OperandProperty(string propertyName) { PropertyName = (propertyName ?? "").Trim('[', ']'); }
        internal override string ToSql(SqlContext c) { return c.PropertySql(PropertyName); }
        internal override object Eval(object obj) { return XPClassInfo.EvalPath(obj, PropertyName); }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public class OperandValue : CriteriaOperator
    {
        public object Value;
        public OperandValue(object value) { Value = value; }
        internal override string ToSql(SqlContext c) { return Value == null ? "NULL" : c.AddParam(Value); }
        internal override object Eval(object obj) { return Value; }
        public override string ToString()
        {
            if (Value == null) return "null";
            if (Value is string s) return "'" + s.Replace("'", "''") + "'";
            if (Value is bool b) return b ? "True" : "False";
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public CriteriaOperator LeftOperand, RightOperand;
        public BinaryOperatorType OperatorType;
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { LeftOperand = left; RightOperand = right; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        static readonly string[] Ops = { "=", "<>", ">", "<", "<=", ">=", "LIKE", "+", "-", "*", "/", "%", "&", "|" };

        internal override string ToSql(SqlContext c)
        {
            // a property compared with a value takes the value in the property's stored form
            if (LeftOperand is OperandProperty lp && RightOperand is OperandValue rv)
            {
                object v = c.ValueFor(lp.PropertyName, rv.Value);
                string l = lp.ToSql(c);
                if (v == null && OperatorType == BinaryOperatorType.Equal) return l + " IS NULL";
                if (v == null && OperatorType == BinaryOperatorType.NotEqual) return l + " IS NOT NULL";
                return "(" + l + " " + Ops[(int)OperatorType] + " " + c.AddParam(v) + ")";
            }
            return "(" + LeftOperand.ToSql(c) + " " + Ops[(int)OperatorType] + " " + RightOperand.ToSql(c) + ")";
        }

        internal override object Eval(object obj)
        {
            object l = XPClassInfo.Simple(LeftOperand.Eval(obj)), r = XPClassInfo.Simple(RightOperand.Eval(obj));
            switch (OperatorType)
            {
                case BinaryOperatorType.Plus: return Arith(l, r, (a, b) => a + b);
                case BinaryOperatorType.Minus: return Arith(l, r, (a, b) => a - b);
                case BinaryOperatorType.Multiply: return Arith(l, r, (a, b) => a * b);
                case BinaryOperatorType.Divide: return Arith(l, r, (a, b) => a / b);
                case BinaryOperatorType.Modulo: return Arith(l, r, (a, b) => a % b);
                case BinaryOperatorType.Like:
                    if (l == null || r == null) return false;
                    string pat = "^" + System.Text.RegularExpressions.Regex.Escape(r.ToString()).Replace("%", ".*").Replace("_", ".") + "$";
                    return System.Text.RegularExpressions.Regex.IsMatch(l.ToString(), pat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (l == null || r == null)
            {
                if (OperatorType == BinaryOperatorType.Equal) return l == null && r == null;
                if (OperatorType == BinaryOperatorType.NotEqual) return !(l == null && r == null);
                return false;
            }
            int cmp = Compare(l, r);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return cmp == 0;
                case BinaryOperatorType.NotEqual: return cmp != 0;
                case BinaryOperatorType.Greater: return cmp > 0;
                case BinaryOperatorType.Less: return cmp < 0;
                case BinaryOperatorType.LessOrEqual: return cmp <= 0;
                case BinaryOperatorType.GreaterOrEqual: return cmp >= 0;
            }
            long x = Convert.ToInt64(l), y = Convert.ToInt64(r);
            return OperatorType == BinaryOperatorType.BitwiseAnd ? x & y : OperatorType == BinaryOperatorType.BitwiseOr ? x | y : x ^ y;
        }

        static object Arith(object l, object r, Func<decimal, decimal, decimal> f)
        {
            if (l == null || r == null) return null;
            if (l is string || r is string) return l.ToString() + r.ToString();
            return f(Convert.ToDecimal(l), Convert.ToDecimal(r));
        }

        // compares two values, converting the right one to the left one's type when they differ
        internal static int Compare(object l, object r)
        {
            if (l == null || r == null) return l == null ? (r == null ? 0 : -1) : 1;
            if (l.GetType() != r.GetType())
            {
                if (XPClassInfo.IsNumeric(l) && XPClassInfo.IsNumeric(r)) return Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r));
                try { r = XPClassInfo.ConvertTo(r, l.GetType()); } catch { return string.Compare(l.ToString(), r.ToString(), StringComparison.OrdinalIgnoreCase); }
            }
            if (l is string ls) return string.Compare(ls, (string)r, StringComparison.OrdinalIgnoreCase);
            return l is IComparable c ? c.CompareTo(r) : (Equals(l, r) ? 0 : -1);
        }

        public override string ToString() { return LeftOperand + " " + Ops[(int)OperatorType].Replace("LIKE", "Like") + " " + RightOperand; }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperatorType OperatorType;
        public List<CriteriaOperator> Operands = new List<CriteriaOperator>();
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands.AddRange(operands.Where(o => !ReferenceEquals(o, null)));
        }
        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            var ops = operands.Where(o => !ReferenceEquals(o, null)).ToArray();
            return ops.Length == 0 ? null : ops.Length == 1 ? ops[0] : new GroupOperator(type, ops);
        }
        public static CriteriaOperator Combine(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right) { return Combine(type, new[] { left, right }); }
        internal override string ToSql(SqlContext c)
        {
            if (Operands.Count == 0) return "(1=1)";
            return "(" + string.Join(OperatorType == GroupOperatorType.And ? " AND " : " OR ", Operands.Select(o => o.ToSql(c))) + ")";
        }
        internal override object Eval(object obj)
        {
            return OperatorType == GroupOperatorType.And ? Operands.All(o => IsTrue(o.Eval(obj))) : Operands.Any(o => IsTrue(o.Eval(obj)));
        }
        public override string ToString() { return "(" + string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands) + ")"; }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperatorType OperatorType;
        public CriteriaOperator Operand;
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        internal override string ToSql(SqlContext c)
        {
            string o = Operand.ToSql(c);
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return "(NOT " + o + ")";
                case UnaryOperatorType.IsNull: return "(" + o + " IS NULL)";
                case UnaryOperatorType.Minus: return "(-" + o + ")";
                case UnaryOperatorType.BitwiseNot: return "(~" + o + ")";
                default: return o;
            }
        }
        internal override object Eval(object obj)
        {
            object v = Operand.Eval(obj);
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return !IsTrue(v);
                case UnaryOperatorType.IsNull: return v == null;
                case UnaryOperatorType.Minus: return v == null ? null : (object)(-Convert.ToDecimal(v));
                case UnaryOperatorType.BitwiseNot: return v == null ? null : (object)~Convert.ToInt64(v);
                default: return v;
            }
        }
        public override string ToString() { return OperatorType == UnaryOperatorType.IsNull ? "IsNull(" + Operand + ")" : OperatorType == UnaryOperatorType.Not ? "Not " + Operand : "-" + Operand; }
    }

    public class InOperator : CriteriaOperator
    {
        public CriteriaOperator LeftOperand;
        public List<CriteriaOperator> Operands = new List<CriteriaOperator>();
        public InOperator(CriteriaOperator left, IEnumerable<CriteriaOperator> operands) { LeftOperand = left; Operands.AddRange(operands); }
        internal override string ToSql(SqlContext c)
        {
            if (Operands.Count == 0) return "(1=0)";
            var lp = LeftOperand as OperandProperty;
            return "(" + LeftOperand.ToSql(c) + " IN (" + string.Join(", ", Operands.Select(o =>
                lp != null && o is OperandValue v ? c.AddParam(c.ValueFor(lp.PropertyName, v.Value)) : o.ToSql(c))) + "))";
        }
        internal override object Eval(object obj)
        {
            object l = XPClassInfo.Simple(LeftOperand.Eval(obj));
            return Operands.Any(o => BinaryOperator.Compare(l, XPClassInfo.Simple(o.Eval(obj))) == 0 && l != null);
        }
        public override string ToString() { return LeftOperand + " In (" + string.Join(", ", Operands) + ")"; }
    }

    // Recursive-descent parser for the XPO criteria language subset: Or/And/Not, comparisons, In, Is Null, Like, + - * / %, literals, [paths], ? parameters.
    class CriteriaParser
    {
        readonly string s; readonly object[] prm; int pos, prmIdx;
        public CriteriaParser(string text, object[] parameters) { s = text; prm = parameters ?? new object[0]; }

        public CriteriaOperator ParseAll()
        {
            var r = ParseOr();
            SkipWs();
            if (pos < s.Length) throw new FormatException("Unexpected '" + s.Substring(pos) + "' in criteria: " + s);
            return r;
        }
        void SkipWs() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }
        bool Sym(string t)
        {
            SkipWs();
            if (string.CompareOrdinal(s, pos, t, 0, t.Length) != 0) return false;
            pos += t.Length; return true;
        }
        bool Word(string w)
        {
            SkipWs();
            if (pos + w.Length > s.Length || string.Compare(s, pos, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            int e = pos + w.Length;
            if (e < s.Length && (char.IsLetterOrDigit(s[e]) || s[e] == '_')) return false;
            pos = e; return true;
        }
        CriteriaOperator ParseOr()
        {
            var l = ParseAnd();
            while (Word("or") || Sym("||")) l = GroupOperator.Combine(GroupOperatorType.Or, Flat(l, GroupOperatorType.Or).Concat(new[] { ParseAnd() }).ToArray());
            return l;
        }
        CriteriaOperator ParseAnd()
        {
            var l = ParseNot();
            while (Word("and") || Sym("&&")) l = GroupOperator.Combine(GroupOperatorType.And, Flat(l, GroupOperatorType.And).Concat(new[] { ParseNot() }).ToArray());
            return l;
        }
        static IEnumerable<CriteriaOperator> Flat(CriteriaOperator o, GroupOperatorType t)
        {
            return o is GroupOperator g && g.OperatorType == t ? (IEnumerable<CriteriaOperator>)g.Operands : new[] { o };
        }
        CriteriaOperator ParseNot()
        {
            if (Word("not") || Sym("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseCompare();
        }
        CriteriaOperator ParseCompare()
        {
            var l = ParseAdd();
            if (Word("is"))
            {
                bool not = Word("not");
                if (!Word("null")) throw new FormatException("Expected null in criteria: " + s);
                CriteriaOperator r = new UnaryOperator(UnaryOperatorType.IsNull, l);
                return not ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            if (Word("like")) return new BinaryOperator(l, ParseAdd(), BinaryOperatorType.Like);
            if (Word("in"))
            {
                if (!Sym("(")) throw new FormatException("Expected ( in criteria: " + s);
                var list = new List<CriteriaOperator>();
                if (!Sym(")")) { do list.Add(ParseAdd()); while (Sym(",")); if (!Sym(")")) throw new FormatException("Expected ) in criteria: " + s); }
                return new InOperator(l, list);
            }
            string[] ops = { "<>", "!=", "<=", ">=", "==", "=", "<", ">" };
            BinaryOperatorType[] types = { BinaryOperatorType.NotEqual, BinaryOperatorType.NotEqual, BinaryOperatorType.LessOrEqual, BinaryOperatorType.GreaterOrEqual,
                BinaryOperatorType.Equal, BinaryOperatorType.Equal, BinaryOperatorType.Less, BinaryOperatorType.Greater };
            for (int i = 0; i < ops.Length; i++)
                if (Sym(ops[i])) return new BinaryOperator(l, ParseAdd(), types[i]);
            return l;
        }
        CriteriaOperator ParseAdd()
        {
            var l = ParseMul();
            while (true)
            {
                if (Sym("+")) l = new BinaryOperator(l, ParseMul(), BinaryOperatorType.Plus);
                else if (Sym("-")) l = new BinaryOperator(l, ParseMul(), BinaryOperatorType.Minus);
                else return l;
            }
        }
        CriteriaOperator ParseMul()
        {
            var l = ParseUnary();
            while (true)
            {
                if (Sym("*")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Multiply);
                else if (Sym("/")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Divide);
                else if (Sym("%")) l = new BinaryOperator(l, ParseUnary(), BinaryOperatorType.Modulo);
                else return l;
            }
        }
        CriteriaOperator ParseUnary()
        {
            if (Sym("-"))
            {
                var o = ParseUnary();
                if (o is OperandValue v && v.Value != null && XPClassInfo.IsNumeric(v.Value))
                    return new OperandValue(v.Value is double d ? (object)-d : v.Value is decimal m ? (object)-m : v.Value is long g ? (object)-g : -(int)v.Value);
                return new UnaryOperator(UnaryOperatorType.Minus, o);
            }
            return ParsePrimary();
        }
        CriteriaOperator ParsePrimary()
        {
            SkipWs();
            if (pos >= s.Length) throw new FormatException("Unexpected end of criteria: " + s);
            char ch = s[pos];
            if (ch == '(') { pos++; var r = ParseOr(); if (!Sym(")")) throw new FormatException("Expected ) in criteria: " + s); return r; }
            if (ch == '?') { pos++; return new OperandValue(prmIdx < prm.Length ? prm[prmIdx++] : null); }
            if (ch == '\'')
            {
                var sb = new StringBuilder(); pos++;
                while (pos < s.Length)
                {
                    if (s[pos] == '\'') { if (pos + 1 < s.Length && s[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; } break; }
                    sb.Append(s[pos++]);
                }
                pos++;
                return new OperandValue(sb.ToString());
            }
            if (ch == '#')
            {
                int e = s.IndexOf('#', pos + 1);
                var d = DateTime.Parse(s.Substring(pos + 1, e - pos - 1), CultureInfo.InvariantCulture);
                pos = e + 1; return new OperandValue(d);
            }
            if (char.IsDigit(ch) || ch == '.')
            {
                int st = pos;
                while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                string num = s.Substring(st, pos - st);
                // A type suffix such as m, f, d or L is skipped and ignored in this stub: the
                // value is typed only by the presence of a dot, so 1.5m gives a double and 7L
                // gives an int. The library's criteria parser types such a literal by its suffix
                // instead.
                if (pos < s.Length && "mMfFdDlL".IndexOf(s[pos]) >= 0 && (pos + 1 >= s.Length || !char.IsLetterOrDigit(s[pos + 1]) || char.IsWhiteSpace(s[pos + 1]))) pos++;
                if (num.Contains(".")) return new OperandValue(double.Parse(num, CultureInfo.InvariantCulture));
                long l = long.Parse(num, CultureInfo.InvariantCulture);
                return new OperandValue(l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l);
            }
            if (ch == '[')
            {
                int e = s.IndexOf(']', pos);
                string name = s.Substring(pos + 1, e - pos - 1); pos = e + 1;
                return new OperandProperty(name);
            }
            if (char.IsLetter(ch) || ch == '_' || ch == '^')
            {
                int st = pos;
                while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_' || s[pos] == '.' || s[pos] == '^')) pos++;
                string name = s.Substring(st, pos - st);
                switch (name.ToLowerInvariant())
                {
                    case "true": return new OperandValue(true);
                    case "false": return new OperandValue(false);
                    case "null": return new OperandValue(null);
                    case "isnull":
                        if (Sym("(")) { var o = ParseOr(); Sym(")"); return new UnaryOperator(UnaryOperatorType.IsNull, o); }
                        break;
                }
                // IsNull is the only function recognized here. Any other name followed by a
                // parenthesis, such as StartsWith([Name], 'A'), is parsed as a property reference,
                // and the unparsed "(" then leads to a FormatException. The library's parser
                // accepts its built-in criteria functions.
                return new OperandProperty(name);
            }
            throw new FormatException("Unexpected '" + ch + "' in criteria: " + s);
        }
    }
}

namespace DevExpress.Data.Linq
{
    // The code only imports these namespaces; XPQuery<T> in DevExpress.Xpo serves its LINQ.
    public static class CriteriaToQueryableExtender { }
}

namespace DevExpress.Data.Linq.Helpers
{
    public static class ExpressionHelper { }
}
