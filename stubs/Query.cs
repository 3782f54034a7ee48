// Stands in for the CMS: its query engine, evaluating the SQL the SDK sends
// (SELECT [TOP n] props FROM tables [WHERE ...] [ORDER BY p [ASC|DESC], ...]) over the repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BusinessObjects.Enterprise.Stubs
{
	public class QueryException : System.Exception
	{
		public QueryException(string message) : base(message) { }
	}

	/// <summary>A parsed query: its selected properties (null = all), tables, condition, order and limit.</summary>
	public class Query
	{
		public List<string> Properties;
		public List<string> Tables = new List<string>();
		public Condition Where;
		public List<KeyValuePair<string, bool>> OrderBy = new List<KeyValuePair<string, bool>>();
		/// <summary>
		/// This stays -1 when the query has no TOP, and then this stub returns every match, unlike
		/// the CMS, which caps a query without TOP at 1000 objects.
		/// </summary>
		public int Top = -1;
		/// <summary>How many objects the last run matched before TOP cut them (SI_RESULT_SIZE).</summary>
		public int Matched;

		private List<string> m_tokens;
		private int m_pos;

		private static readonly Regex TOKEN = new Regex(@"\s*('(?:[^']|'')*'|<>|!=|<=|>=|[=<>(),*]|[^\s'=<>!(),*]+)");

		public static Query Parse(string sql)
		{
			Query q = new Query();
			q.m_tokens = new List<string>();
			int at = 0;
			string rest = sql.TrimEnd();
			while (at < rest.Length)
			{
				Match m = TOKEN.Match(rest, at);
				if (!m.Success || m.Index != at)
					throw new QueryException("bad query near: " + rest.Substring(at));
				q.m_tokens.Add(m.Groups[1].Value);
				at += m.Length;
			}
			q.parse();
			return q;
		}

		private string peek() { return m_pos < m_tokens.Count ? m_tokens[m_pos] : null; }

		private bool accept(string word)
		{
			if (peek() != null && string.Equals(peek(), word, StringComparison.OrdinalIgnoreCase)) { m_pos++; return true; }
			return false;
		}

		private string next()
		{
			if (m_pos >= m_tokens.Count)
				throw new QueryException("unexpected end of query");
			return m_tokens[m_pos++];
		}

		private void expect(string word)
		{
			if (!accept(word))
				throw new QueryException("expected " + word + " at: " + peek());
		}

		private void parse()
		{
			expect("SELECT");
			if (accept("TOP"))
				Top = int.Parse(next(), CultureInfo.InvariantCulture);
			if (accept("*"))
				Properties = null;
			else
			{
				Properties = new List<string>();
				do { Properties.Add(next()); } while (accept(","));
			}
			expect("FROM");
			do { Tables.Add(next()); } while (accept(","));
			if (accept("WHERE"))
				Where = parseOr();
			if (accept("ORDER"))
			{
				expect("BY");
				do
				{
					string prop = next();
					bool desc = accept("DESC");
					if (!desc) accept("ASC");
					OrderBy.Add(new KeyValuePair<string, bool>(prop, desc));
				} while (accept(","));
			}
			if (peek() != null)
				throw new QueryException("unexpected: " + peek());
		}

		private Condition parseOr()
		{
			Condition c = parseAnd();
			while (accept("OR"))
				c = new Logical(c, parseAnd(), true);
			return c;
		}

		private Condition parseAnd()
		{
			Condition c = parseUnary();
			while (accept("AND"))
				c = new Logical(c, parseUnary(), false);
			return c;
		}

		/// <summary>
		/// A condition here is only a property name, an optional NOT, an operator and its value or
		/// values. This stub has no relationship functions such as DESCENDENTS or CHILDREN, which
		/// the CMS query language accepts in a WHERE clause, so a query using them fails in this
		/// parser.
		/// </summary>
		private Condition parseUnary()
		{
			if (accept("NOT"))
				return new Not(parseUnary());
			if (accept("("))
			{
				Condition c = parseOr();
				expect(")");
				return c;
			}
			string prop = next();
			bool negate = accept("NOT");
			string op = next().ToUpperInvariant();
			List<object> values = new List<object>();
			if (op == "IN")
			{
				expect("(");
				do { values.Add(literal(next())); } while (accept(","));
				expect(")");
			}
			else if (op == "IS")
			{
				negate = accept("NOT");
				expect("NULL");
				values.Add(null);
				op = "=";
			}
			else
				values.Add(literal(next()));
			Condition cmp = new Comparison(prop, op, values);
			return negate ? new Not(cmp) : cmp;
		}

		private static object literal(string token)
		{
			if (token.StartsWith("'"))
				return token.Substring(1, token.Length - 2).Replace("''", "'");
			long l;
			if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
				return l;
			double d;
			if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				return d;
			if (string.Equals(token, "true", StringComparison.OrdinalIgnoreCase)) return true;
			if (string.Equals(token, "false", StringComparison.OrdinalIgnoreCase)) return false;
			throw new QueryException("bad value: " + token);
		}

		/// <summary>Runs the query over the objects: filter, order, limit.</summary>
		public List<InfoObject> Run(IEnumerable<InfoObject> objects)
		{
			List<InfoObject> result = new List<InfoObject>();
			foreach (InfoObject o in objects)
				if (inTables(o) && (Where == null || Where.Matches(o)))
					result.Add(o);
			if (OrderBy.Count > 0)
			{
				List<InfoObject> unsorted = new List<InfoObject>(result);
				result.Sort(delegate(InfoObject a, InfoObject b)
				{
					foreach (KeyValuePair<string, bool> key in OrderBy)
					{
						int c = Compare(a.Get(key.Key), b.Get(key.Key));
						if (c != 0) return key.Value ? -c : c;
					}
					return unsorted.IndexOf(a) - unsorted.IndexOf(b);
				});
			}
			Matched = result.Count;
			if (Top >= 0 && result.Count > Top)
				result.RemoveRange(Top, result.Count - Top);
			return result;
		}

		private bool inTables(InfoObject o)
		{
			foreach (string t in Tables)
				if (Repository.TableOf(t) == o.Table)
					return true;
			return false;
		}

		/// <summary>Compares two property values: numbers as numbers, the rest as text ignoring case; null first.</summary>
		public static int Compare(object a, object b)
		{
			if (a == null || b == null)
				return (a == null ? 0 : 1) - (b == null ? 0 : 1);
			if (a is bool) a = (bool) a ? 1 : 0;
			if (b is bool) b = (bool) b ? 1 : 0;
			if (isNumber(a) && isNumber(b))
				return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

		private static bool isNumber(object o)
		{
			return o is int || o is long || o is short || o is double || o is float;
		}
	}

	public abstract class Condition
	{
		public abstract bool Matches(InfoObject o);
	}

	class Logical : Condition
	{
		private Condition m_left, m_right;
		private bool m_or;
		public Logical(Condition left, Condition right, bool or) { m_left = left; m_right = right; m_or = or; }
		public override bool Matches(InfoObject o)
		{
			return m_or ? m_left.Matches(o) || m_right.Matches(o) : m_left.Matches(o) && m_right.Matches(o);
		}
	}

	class Not : Condition
	{
		private Condition m_inner;
		public Not(Condition inner) { m_inner = inner; }
		public override bool Matches(InfoObject o) { return !m_inner.Matches(o); }
	}

	class Comparison : Condition
	{
		private string m_prop, m_op;
		private List<object> m_values;
		public Comparison(string prop, string op, List<object> values) { m_prop = prop; m_op = op; m_values = values; }

		public override bool Matches(InfoObject o)
		{
			object v = o.Get(m_prop);
			object w = m_values[0];
			switch (m_op)
			{
				case "IN":
					foreach (object x in m_values)
						if (v != null && Query.Compare(v, x) == 0) return true;
					return false;
				case "LIKE":
					return v != null && like(Convert.ToString(v, CultureInfo.InvariantCulture), Convert.ToString(w, CultureInfo.InvariantCulture));
				case "=":
					return w == null ? v == null : v != null && Query.Compare(v, w) == 0;
				case "!=":
				case "<>":
					return w == null ? v != null : v == null || Query.Compare(v, w) != 0;
			}
			if (v == null) return false;
			int c = Query.Compare(v, w);
			switch (m_op)
			{
				case "<": return c < 0;
				case "<=": return c <= 0;
				case ">": return c > 0;
				case ">=": return c >= 0;
			}
			throw new QueryException("unknown operator: " + m_op);
		}

		private static bool like(string value, string pattern)
		{
			StringBuilder re = new StringBuilder("^");
			foreach (char ch in pattern)
				re.Append(ch == '%' ? ".*" : ch == '_' ? "." : Regex.Escape(ch.ToString()));
			return Regex.IsMatch(value, re.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}
	}
}
