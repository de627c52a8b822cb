// Stand-in for DevExpress.Data (DevExpress.Data assembly types), written from the callers.
using System;

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

	public enum ColumnSortOrder { None, Ascending, Descending }

	public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

	public class CustomSummaryEventArgs : EventArgs
	{
		public object TotalValue { get; set; }
		public object Item { get; set; }
	}
}

namespace DevExpress.Data.Filtering
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>A filter criterion kept as its text ("[Field] = 'x' OR [Field] Like '%y%'", "[F] In ('a','b')"),
	/// evaluated against a row through a field-value getter.</summary>
	public class CriteriaOperator
	{
		protected string text;
		protected CriteriaOperator() { }
		public CriteriaOperator(string text) { this.text = text; }
		/// <summary>
		/// The parameters are ignored and the text is not checked in this stub. DevExpress parses
		/// the text at once, fills each ? with the next parameter, and throws on bad syntax.
		/// </summary>
		public static CriteriaOperator Parse(string text, params object[] parameters) { return string.IsNullOrEmpty(text) ? null : new CriteriaOperator(text); }
		public static string ToString(CriteriaOperator op) { return op == null ? "" : op.ToString(); }
		public override string ToString() { return text ?? ""; }

		/// <summary>True when the row whose fields <paramref name="field"/> reads meets the criterion.</summary>
		public bool Fit(Func<string, object> field)
		{
			if (string.IsNullOrEmpty(ToString())) return true;
			var p = new Parser(ToString(), field);
			return p.ParseOr();
		}

		sealed class Parser
		{
			readonly string s; int i; readonly Func<string, object> field;
			public Parser(string s, Func<string, object> field) { this.s = s; this.field = field; }
			void Ws() { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }
			bool Word(string w)
			{
				Ws();
				if (string.Compare(s, i, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) == 0 && (i + w.Length >= s.Length || !char.IsLetterOrDigit(s[i + w.Length])))
				{ i += w.Length; return true; }
				return false;
			}
			bool Sym(string w) { Ws(); if (string.CompareOrdinal(s, i, w, 0, w.Length) == 0) { i += w.Length; return true; } return false; }
			public bool ParseOr() { bool v = ParseAnd(); while (Word("OR") || Sym("||")) { bool r = ParseAnd(); v = v || r; } return v; }
			bool ParseAnd() { bool v = ParseNot(); while (Word("AND") || Sym("&&")) { bool r = ParseNot(); v = v && r; } return v; }
			bool ParseNot() { if (Word("NOT") || Sym("!")) return !ParseNot(); return ParsePrimary(); }
			bool ParsePrimary()
			{
				Ws();
				if (Sym("(")) { bool v = ParseOr(); Sym(")"); return v; }
				object left = Operand();
				if (Word("Like")) { object r = Operand(); return Like(left, r); }
				if (Word("Not")) { if (Word("Like")) return !Like(left, Operand()); if (Word("In")) return !In(left); }
				if (Word("In")) return In(left);
				if (Word("Is")) { bool not = Word("Not"); Word("Null"); bool isNull = left == null || left is DBNull; return not ? !isNull : isNull; }
				string op = null;
				foreach (var o in new[] { "<>", "!=", ">=", "<=", "==", "=", ">", "<" }) if (Sym(o)) { op = o; break; }
				if (op == null) return Truth(left);
				int c = Compare(left, Operand());
				switch (op)
				{
					case "=": case "==": return c == 0;
					case "<>": case "!=": return c != 0;
					case ">=": return c >= 0;
					case "<=": return c <= 0;
					case ">": return c > 0;
					default: return c < 0;
				}
			}
			bool In(object left)
			{
				Sym("(");
				if (Sym(")")) return false;
				bool found = false;
				do { if (Compare(left, Operand()) == 0) found = true; } while (Sym(","));
				Sym(")");
				return found;
			}
			object Operand()
			{
				Ws();
				if (Sym("["))
				{
					int e = s.IndexOf(']', i); string name = s.Substring(i, e - i); i = e + 1;
					return field(name);
				}
				if (Sym("'"))
				{
					var sb = new System.Text.StringBuilder();
					while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
					return new Literal(sb.ToString());
				}
				if (Sym("#")) { int e = s.IndexOf('#', i); string d = s.Substring(i, e - i); i = e + 1; return DateTime.Parse(d, CultureInfo.InvariantCulture); }
				int st = i;
				while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || s[i] == '-' || s[i] == '_')) i++;
				string tok = s.Substring(st, i - st);
				if (string.Equals(tok, "null", StringComparison.OrdinalIgnoreCase)) return null;
				if (string.Equals(tok, "true", StringComparison.OrdinalIgnoreCase)) return true;
				if (string.Equals(tok, "false", StringComparison.OrdinalIgnoreCase)) return false;
				decimal dv; if (decimal.TryParse(tok, NumberStyles.Any, CultureInfo.InvariantCulture, out dv)) return dv;
				return field(tok);
			}
		}

		/// <summary>A quoted constant; compared in the type of the value it meets.</summary>
		internal sealed class Literal { public readonly string Text; public Literal(string t) { Text = t; } public override string ToString() { return Text; } }

		static object Plain(object v) { return v is Literal ? ((Literal)v).Text : v; }

		static bool Truth(object v) { v = Plain(v); return v is bool ? (bool)v : v != null && !(v is DBNull); }

		static bool Like(object value, object pattern)
		{
			string v = Convert.ToString(Plain(value), CultureInfo.InvariantCulture) ?? "";
			string p = Convert.ToString(Plain(pattern), CultureInfo.InvariantCulture) ?? "";
			string rx = "^" + System.Text.RegularExpressions.Regex.Escape(p).Replace("%", ".*").Replace("_", ".") + "$";
			return System.Text.RegularExpressions.Regex.IsMatch(v, rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
		}

		internal static int Compare(object a, object b)
		{
			if (a is DBNull) a = null; if (b is DBNull) b = null;
			if (a is Literal && b != null && !(b is Literal)) return -Compare(b, a);
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (b is Literal)
			{
				string t = ((Literal)b).Text;
				try
				{
					if (a is string || a is Enum) return string.Compare(a.ToString(), t, StringComparison.Ordinal);
					if (a is bool) return ((bool)a).CompareTo(bool.Parse(t));
					if (a is DateTime) return ((DateTime)a).CompareTo(DateTime.Parse(t, CultureInfo.InvariantCulture));
					if (a is IConvertible) return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(decimal.Parse(t, CultureInfo.InvariantCulture));
				}
				catch (FormatException) { }
				return string.Compare(a.ToString(), t, StringComparison.Ordinal);
			}
			if (a is string || b is string || a is Enum || b is Enum) return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
			if (a is bool && b is bool) return ((bool)a).CompareTo((bool)b);
			if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
			try { return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture)); }
			catch (Exception) { return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal); }
		}
	}

	/// <summary>[property] In ('v1', 'v2', ...)</summary>
	public class InOperator : CriteriaOperator
	{
		/// <summary>
		/// Every value becomes a quoted string literal in the text, numbers and dates included,
		/// where DevExpress keeps each value as a typed operand. Compare still matches them because
		/// it reads a literal in the type of the field value it meets.
		/// </summary>
		public InOperator(string propertyName, IEnumerable values)
		{
			var parts = new List<string>();
			foreach (object v in values) parts.Add("'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'");
			text = "[" + propertyName + "] In (" + string.Join(", ", parts.ToArray()) + ")";
		}
	}
}
