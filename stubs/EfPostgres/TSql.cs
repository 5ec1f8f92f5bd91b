// Stands in for SQL Server's SQL dialect: rewrites the T-SQL that EF4's SQL Server generator and LINQ to SQL
// write into PostgreSQL's. It reads the text into tokens nested by parentheses and rewrites
// names, literals, functions, casts, TOP, APPLY and the DML tails EF adds; only what those generators write.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EfPostgres
{
    internal static class TSql
    {
        private enum K { Word, Ident, Str, Num, Param, Punct, Group, Raw }

        private sealed class Tok
        {
            public K Kind; public string Text; public string Pre = ""; public List<Tok> Kids;
            public Tok(K kind, string text, string pre = "") { Kind = kind; Text = text; Pre = pre; }
            public bool Is(string w) { return Kind == K.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase); }
            public bool IsAny(params string[] ws) { return ws.Any(Is); }
        }

        private static readonly ConcurrentDictionary<string, string> cache = new ConcurrentDictionary<string, string>();

        /// <summary>PostgreSQL text for a T-SQL command.</summary>
        public static string ToPostgres(string tsql)
        {
            return cache.GetOrAdd(tsql, s => { int i = 0; return Render(Statement(Rewrite(Parse(s, ref i)))).Trim(); });
        }

        // ---- reading and writing tokens ----

        private static List<Tok> Parse(string s, ref int i)
        {
            var list = new List<Tok>();
            while (true)
            {
                int ws = i;
                while (i < s.Length)
                {
                    if (char.IsWhiteSpace(s[i])) i++;
                    else if (At(s, i, "--")) { while (i < s.Length && s[i] != '\n') i++; }
                    else if (At(s, i, "/*")) { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; }
                    else break;
                }
                if (i >= s.Length) return list;
                string pre = s.Substring(ws, i - ws);
                char c = s[i];
                int st = i;
                Tok t;
                if (c == ')') { i++; return list; }
                if (c == '(') { i++; t = new Tok(K.Group, null) { Kids = Parse(s, ref i) }; }
                else if (c == '[' || c == '"') t = new Tok(K.Ident, Quoted(s, ref i, c == '[' ? ']' : '"'));
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1, "'")))
                {
                    if (c != '\'') i++;
                    t = new Tok(K.Str, "'" + Quoted(s, ref i, '\'').Replace("'", "''") + "'");
                }
                else if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    t = new Tok(K.Raw, "'\\x" + s.Substring(st + 2, i - st - 2) + "'::bytea");
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || ((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'E' || s[i - 1] == 'e')))) i++;
                    t = new Tok(K.Num, s.Substring(st, i - st));
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    t = c == '@' ? new Tok(K.Param, w.StartsWith("@@") ? w : "@" + PgParameter.NpgsqlName(w)) : new Tok(K.Word, w);
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    int n = two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" || two == "::" ? 2 : 1;
                    t = new Tok(K.Punct, s.Substring(i, n));
                    i += n;
                }
                t.Pre = pre;
                list.Add(t);
            }
        }

        private static bool At(string s, int i, string what) { return string.CompareOrdinal(s, i, what, 0, what.Length) == 0; }

        private static string Quoted(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            for (i++; i < s.Length; i++)
            {
                if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i++; continue; } i++; break; }
                sb.Append(s[i]);
            }
            return sb.ToString();
        }

        private static string Render(List<Tok> seq)
        {
            var sb = new StringBuilder();
            Render(seq, sb);
            return sb.ToString();
        }

        private static void Render(List<Tok> seq, StringBuilder sb)
        {
            foreach (var t in seq)
            {
                string text = t.Kind == K.Ident ? "\"" + t.Text.Replace("\"", "\"\"") + "\"" : t.Text;
                if (t.Pre.Length > 0) sb.Append(t.Pre);
                else if (sb.Length > 0 && t.Kind != K.Group && WordChar(sb[sb.Length - 1]) && WordChar(text[0])) sb.Append(' ');
                if (t.Kind == K.Group) { sb.Append('('); Render(t.Kids, sb); sb.Append(')'); }
                else sb.Append(text);
            }
        }

        private static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '"' || c == '\'' || c == '@' || c == ')'; }
        private static Tok Raw(string text, string pre = " ") { return new Tok(K.Raw, text, pre); }
        private static int Find(List<Tok> s, int from, params string[] words) { for (int i = from; i < s.Count; i++) if (s[i].IsAny(words)) return i; return -1; }

        private static List<List<Tok>> Args(Tok group)
        {
            var args = new List<List<Tok>> { new List<Tok>() };
            foreach (var t in group.Kids)
                if (t.Kind == K.Punct && t.Text == ",") args.Add(new List<Tok>());
                else args[args.Count - 1].Add(t);
            return args;
        }

        private static bool Deep(List<Tok> s, Func<Tok, bool> test) { return s.Any(t => test(t) || (t.Kind == K.Group && Deep(t.Kids, test))); }

        // ---- rewriting ----

        private static List<Tok> Rewrite(List<Tok> s)
        {
            foreach (var t in s) if (t.Kind == K.Group) t.Kids = Rewrite(t.Kids);
            Functions(s);
            Words(s);
            Top(s);
            return s;
        }

        /// <summary>Top level only: EF's DML tails (select ... where @@ROWCOUNT > 0 ...) become RETURNING.</summary>
        private static List<Tok> Statement(List<Tok> s)
        {
            if (s.Count == 0 || !s[0].IsAny("insert", "update")) return s;
            int sel = Find(s, 1, "select");
            if (sel < 0) return s;
            if (Deep(s.GetRange(sel, s.Count - sel), t => t.Kind == K.Param && t.Text == "@@ROWCOUNT"))
            {
                int from = Find(s, sel, "from");
                var cols = s.GetRange(sel + 1, from - sel - 1);
                for (int i = cols.Count - 2; i >= 0; i--)
                    if ((cols[i].Kind == K.Word || cols[i].Kind == K.Ident) && cols[i + 1].Kind == K.Punct && cols[i + 1].Text == "." && i + 2 < cols.Count)
                    {
                        cols[i + 2].Pre = cols[i].Pre;
                        cols.RemoveRange(i, 2);
                    }
                s.RemoveRange(sel, s.Count - sel);
                s.Add(Raw("RETURNING", "\n"));
                s.AddRange(cols);
            }
            return s;
        }

        private static void Words(List<Tok> s)
        {
            for (int i = 0; i < s.Count; i++)
            {
                var t = s[i];
                Tok next = i + 1 < s.Count ? s[i + 1] : null;
                if (t.Is("insert") && (next == null || !next.Is("into"))) s.Insert(i + 1, Raw("into"));
                else if (t.Is("delete") && (next == null || !next.Is("from"))) s.Insert(i + 1, Raw("from"));
                else if (t.Is("asc")) t.Text = "ASC NULLS FIRST";
                else if (t.Is("desc")) t.Text = "DESC NULLS LAST";
                else if (t.Is("like")) t.Text = "ILIKE";
                else if (t.IsAny("outer", "cross") && next != null && next.Is("apply"))
                {
                    bool outer = t.Is("outer");
                    s[i] = Raw(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL", t.Pre);
                    s.RemoveAt(i + 1);
                    if (!outer) continue;
                    int j = i + 1;
                    if (j < s.Count && s[j].Kind == K.Group) j++;
                    if (j < s.Count && s[j].Is("as")) j++;
                    if (j < s.Count && (s[j].Kind == K.Ident || s[j].Kind == K.Word)) j++;
                    s.Insert(j, Raw("ON TRUE"));
                }
            }
        }

        /// <summary>SELECT [DISTINCT] TOP (n) ... becomes SELECT ... LIMIT n; a set operation's branch gets parentheses.</summary>
        private static void Top(List<Tok> s)
        {
            bool setOps = s.Any(t => t.IsAny("union", "intersect", "except"));
            for (int i = 0; i < s.Count; i++)
            {
                if (!s[i].Is("select")) continue;
                int j = i + 1;
                if (j < s.Count && s[j].Is("distinct")) j++;
                if (j + 1 >= s.Count || !s[j].Is("top") || s[j + 1].Kind != K.Group) continue;
                var n = s[j + 1];
                s.RemoveRange(j, 2);
                int end = i + 1;
                while (end < s.Count && !s[end].IsAny("union", "intersect", "except")) end++;
                s.Insert(end, Raw("LIMIT " + Render(n.Kids).Trim()));
                if (!setOps) continue;
                var branch = new Tok(K.Group, null, s[i].Pre) { Kids = s.GetRange(i, end + 1 - i) };
                branch.Kids[0].Pre = "";
                s.RemoveRange(i, end + 1 - i);
                s.Insert(i, branch);
            }
        }

        private static void Functions(List<Tok> s)
        {
            for (int i = 0; i + 1 < s.Count; i++)
            {
                if (s[i].Kind != K.Word || s[i + 1].Kind != K.Group) continue;
                string name = s[i].Text.ToUpperInvariant();
                if (name == "CAST") { string r = Cast(s[i + 1]); if (r != null) Replace(s, i, r); continue; }
                if (name == "CONVERT") { Replace(s, i, Convert(Args(s[i + 1]))); continue; }
                var a = Args(s[i + 1]).Select(x => Render(x).Trim()).ToList();
                string r2 = Function(name, a);
                if (r2 != null) Replace(s, i, r2);
            }
        }

        private static void Replace(List<Tok> s, int i, string text)
        {
            s[i] = Raw(text, s[i].Pre);
            s.RemoveAt(i + 1);
        }

        private static string Function(string name, List<string> a)
        {
            switch (name)
            {
                // A third argument, SQL Server's start position, is not translated: the call then
                // stays as written in T-SQL.
                case "CHARINDEX": return a.Count == 2 ? "STRPOS(" + a[1] + ", " + a[0] + ")" : null;
                case "LEN": return "CHAR_LENGTH(RTRIM(" + a[0] + "))";
                case "DATALENGTH": return "OCTET_LENGTH(" + a[0] + ")";
                case "ISNULL": return "COALESCE(" + a[0] + ", " + a[1] + ")";
                case "NEWID": return "gen_random_uuid()";
                // PostgreSQL's LOCALTIMESTAMP keeps the start time of the current transaction,
                // while SYSDATETIME reads the clock anew for each statement.
                case "SYSDATETIME": return "LOCALTIMESTAMP";
                case "ROUND":
                    return (a.Count == 3 && a[2] != "0" ? "TRUNC" : "ROUND") + "(CAST(" + a[0] + " AS numeric), " + a[1] + ")";
                case "DATEPART": return DatePart(Part(a[0]), a[1]);
                case "DATEADD": return "(" + a[2] + " + (" + a[1] + ") * INTERVAL '" + Unit(Part(a[0])) + "')";
                case "DATEDIFF": return DateDiff(Part(a[0]), a[1], a[2]);
                default: return null;
            }
        }

        /// <summary>A date part's full name (LINQ to SQL writes some abbreviated).</summary>
        private static string Part(string p)
        {
            p = p.ToLowerInvariant();
            string[] names = { "year", "quarter", "month", "dayofyear", "day", "week", "weekday", "hour", "minute", "second", "millisecond" };
            string[] abbrevs = { "yy yyyy", "qq q", "mm m", "dy y", "dd d", "wk ww", "dw w", "hh", "mi n", "ss s", "ms" };
            int i = Array.FindIndex(abbrevs, x => x.Split(' ').Contains(p));
            return i < 0 ? p : names[i];
        }

        private static string DatePart(string part, string x)
        {
            switch (part)
            {
                // PostgreSQL's dow counts Sunday as 0, so adding 1 gives Sunday as 1, which is SQL
                // Server's answer only under its default DATEFIRST of 7. Any other SET DATEFIRST
                // setting is ignored here.
                case "weekday": return "(CAST(DATE_PART('dow', " + x + ") AS integer) + 1)";
                case "millisecond": return "(CAST(FLOOR(DATE_PART('milliseconds', " + x + ")) AS integer) % 1000)";
                case "dayofyear": part = "doy"; break;
            }
            return "CAST(FLOOR(DATE_PART('" + part + "', " + x + ")) AS integer)";
        }

        private static string Unit(string part)
        {
            switch (part)
            {
                case "quarter": return "3 month";
                case "week": return "7 day";
                case "dayofyear": case "weekday": return "1 day";
                default: return "1 " + part;
            }
        }

        /// <summary>DATEDIFF counts the boundaries crossed between the two times, as SQL Server does.</summary>
        private static string DateDiff(string part, string a, string b)
        {
            Func<string, string, string> dp = (p, x) => "DATE_PART('" + p + "', " + x + ")";
            string r;
            switch (part)
            {
                case "year": r = dp("year", b) + " - " + dp("year", a); break;
                case "month": r = "(" + dp("year", b) + " - " + dp("year", a) + ") * 12 + " + dp("month", b) + " - " + dp("month", a); break;
                case "day": r = "CAST(" + b + " AS date) - CAST(" + a + " AS date)"; break;
                case "millisecond": r = "FLOOR(EXTRACT(EPOCH FROM " + b + ") * 1000) - FLOOR(EXTRACT(EPOCH FROM " + a + ") * 1000)"; break;
                default:
                    int sec = part == "hour" ? 3600 : part == "minute" ? 60 : 1;
                    r = "(EXTRACT(EPOCH FROM DATE_TRUNC('" + part + "', " + b + ")) - EXTRACT(EPOCH FROM DATE_TRUNC('" + part + "', " + a + "))) / " + sec;
                    break;
            }
            return "CAST(" + r + " AS integer)";
        }

        /// <summary>CAST(x AS type): the type to PostgreSQL's; cast(1 as bit) and cast(0 as bit) to TRUE and FALSE.</summary>
        private static string Cast(Tok group)
        {
            int asAt = group.Kids.FindLastIndex(t => t.Is("as"));
            if (asAt < 1) return null;
            string x = Render(group.Kids.GetRange(0, asAt)).Trim();
            string type = Type(group.Kids.GetRange(asAt + 1, group.Kids.Count - asAt - 1));
            if (type == "boolean" && (x == "1" || x == "0")) return x == "1" ? "TRUE" : "FALSE";
            return "CAST(" + x + " AS " + type + ")";
        }

        /// <summary>CONVERT(type, x[, style]): a CAST. The style (EF's 121 on date literals) is left out: no query
        /// here converts a date to text, where it would matter.</summary>
        private static string Convert(List<List<Tok>> a)
        {
            return "CAST(" + Render(a[1]).Trim() + " AS " + Type(a[0]) + ")";
        }

        private static string Type(List<Tok> t)
        {
            var g = t.Count > 1 && t[1].Kind == K.Group ? Args(t[1]).Select(x => Render(x).Trim()).ToArray() : null;
            return MapType(t[0].Text, g);
        }

        /// <summary>PostgreSQL's name for a SQL Server type with its arguments (length, or precision and scale).</summary>
        public static string MapType(string name, string[] args)
        {
            string n = name.ToLowerInvariant();
            bool max = n.EndsWith("(max)") || args == null || args.Length == 0 || args[0].Equals("max", StringComparison.OrdinalIgnoreCase);
            string list = args == null || args.Length == 0 ? "" : "(" + string.Join(", ", args) + ")";
            switch (n)
            {
                case "bit": return "boolean";
                case "tinyint": return "smallint";
                case "int": return "integer";
                case "float": return "double precision";
                case "decimal": case "numeric": return "numeric" + list;
                // Any precision argument, as in datetime2(3), is dropped. PostgreSQL's timestamp
                // keeps at most microseconds, where SQL Server's datetime2 keeps up to 100
                // nanoseconds.
                case "datetime": case "datetime2": return "timestamp";
                case "uniqueidentifier": return "uuid";
                case "nvarchar": case "varchar": case "nvarchar(max)": case "varchar(max)": return max ? "text" : "varchar" + list;
                case "nchar": case "char": return max ? "char" : "char" + list;
                case "varbinary": case "binary": case "varbinary(max)": return "bytea";
                default: return n + list;
            }
        }
    }
}
