// Stand-in for Microsoft SQL Server (not the real server): the SQL functions and the collation that each SQLite
// connection gets so translated T-SQL behaves like SQL Server: case-insensitive text compares ("TS" collation),
// '+' decided at run time, integer division, LIKE with [..], CAST/CONVERT, date and string functions.
// An error inside a function is kept in Session.FunctionError and rethrown as that SqlError.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn.Engine
{
    static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>SQL Server's default collation, roughly: case-insensitive, trailing spaces ignored.</summary>
        public static int Compare(string a, string b) =>
            string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

        public static void Register(SqliteConnection c, Session s)
        {
            c.CreateCollation("TS", (a, b) => Compare(a, b));
            void F(string name, Func<object[], object> f) => c.CreateFunction(name, (object[] a) =>
            {
                for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
                try { return f(a) ?? DBNull.Value; }
                catch (SqlError e) { s.FunctionError = e; throw; }
            }, true);
            void F2(string name, Func<object[], object> f) => c.CreateFunction(name, (object[] a) =>
            {
                for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
                try { return f(a) ?? DBNull.Value; }
                catch (SqlError e) { s.FunctionError = e; throw; }
            }, false);

            F("tadd", a => Add(a[0], a[1]));
            F("tdiv", a => Divide(a[0], a[1], System.Convert.ToInt64(a[2])));
            F("tmod", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                if (a[0] is long x && a[1] is long y) { if (y == 0) throw DivZero(); return x % y; }
                decimal d = Conv.ToDecimal(a[1]);
                if (d == 0) throw DivZero();
                return (double)(Conv.ToDecimal(a[0]) % d);
            });
            F("tlike", a => a[0] == null || a[1] == null ? null : LikeRegex(Conv.ToText(a[1], null), a.Length > 2 ? a[2] as string : null).IsMatch(Conv.ToText(a[0], null)) ? 1L : 0L);
            F("tcast", a =>
            {
                var from = a[1] is string fs && fs.Length > 0 ? TypeCache(fs) : null;
                var to = TypeCache((string)a[2]);
                int style = a[3] == null ? 0 : (int)System.Convert.ToInt64(a[3]);
                if (System.Convert.ToInt64(a[4]) == 0) return Conv.Convert(a[0], from, to, style, false, s.DateOrder);
                try { return Conv.Convert(a[0], from, to, style, false, s.DateOrder); } catch (SqlError) { return null; }
            });
            F("tdt", a => a[0] is string t ? Conv.ParseDate(t, s.DateOrder, true).ToString(Conv.DateFormat, Inv) : a[0]);
            F("tdateadd", a =>
            {
                if (a[1] == null || a[2] == null) return null;
                var d = Date(a[2], s);
                double n = System.Convert.ToDouble(a[1], Inv);
                int k = (int)Math.Truncate(n);
                d = Part((string)a[0]) switch
                {
                    "year" => d.AddYears(k), "quarter" => d.AddMonths(3 * k), "month" => d.AddMonths(k),
                    "week" => d.AddDays(7 * k), "hour" => d.AddHours(k), "minute" => d.AddMinutes(k),
                    "second" => d.AddSeconds(k), "millisecond" => d.AddMilliseconds(k), _ => d.AddDays(k)
                };
                return d.ToString(Conv.DateFormat, Inv);
            });
            F("tdatediff", a => a[1] == null || a[2] == null ? null : (object)DateDiff(Part((string)a[0]), Date(a[1], s), Date(a[2], s)));
            F("tdatepart", a => a[1] == null ? null : (object)DatePart(Part((string)a[0]), Date(a[1], s)));
            F("tdatename", a =>
            {
                if (a[1] == null) return null;
                var d = Date(a[1], s);
                var p = Part((string)a[0]);
                return p == "month" ? Inv.DateTimeFormat.GetMonthName(d.Month) : p == "weekday" ? d.DayOfWeek.ToString() : DatePart(p, d).ToString(Inv);
            });
            F("teomonth", a =>
            {
                if (a[0] == null) return null;
                var d = Date(a[0], s).Date.AddMonths(a.Length > 1 && a[1] != null ? (int)System.Convert.ToInt64(a[1]) : 0);
                return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)).ToString(Conv.DateFormat, Inv);
            });
            F("tdatefromparts", a => a.Any(x => x == null) ? null : new DateTime((int)(long)a[0], (int)(long)a[1], (int)(long)a[2]).ToString(Conv.DateFormat, Inv));
            F("tleft", a => a[0] == null || a[1] == null ? null : Left(Conv.ToText(a[0], null), System.Convert.ToInt64(a[1])));
            F("tright", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                string t = Conv.ToText(a[0], null);
                long n = System.Convert.ToInt64(a[1]);
                if (n < 0) throw new SqlError(536, "Invalid length parameter passed to the right function.");
                return n >= t.Length ? t : t.Substring(t.Length - (int)n);
            });
            F("treplace", a => a[0] == null || a[1] == null || a[2] == null ? null : Conv.ToText(a[1], null).Length == 0 ? Conv.ToText(a[0], null)
                : Conv.ToText(a[0], null).Replace(Conv.ToText(a[1], null), Conv.ToText(a[2], null), StringComparison.OrdinalIgnoreCase));
            F("tcharindex", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                string find = Conv.ToText(a[0], null), within = Conv.ToText(a[1], null);
                int start = a.Length > 2 && a[2] != null ? Math.Max(1, (int)System.Convert.ToInt64(a[2])) : 1;
                if (find.Length == 0 || start > within.Length) return 0L;
                return (long)(within.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            });
            F("tpatindex", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                string p = Conv.ToText(a[0], null);
                var rx = LikeRegex(p.TrimStart('%').TrimEnd('%'), null, false);
                var m = rx.Match(Conv.ToText(a[1], null));
                return m.Success ? (long)m.Index + 1 : 0L;
            });
            F("treplicate", a => a[0] == null || a[1] == null ? null : System.Convert.ToInt64(a[1]) < 0 ? null
                : new StringBuilder().Insert(0, Conv.ToText(a[0], null), (int)System.Convert.ToInt64(a[1])).ToString());
            F("tstuff", a =>
            {
                if (a[0] == null || a[1] == null || a[2] == null) return null;
                string t = Conv.ToText(a[0], null);
                int st = (int)System.Convert.ToInt64(a[1]), len = (int)System.Convert.ToInt64(a[2]);
                if (st < 1 || st > t.Length || len < 0) return null;
                return t.Substring(0, st - 1) + (Conv.ToText(a[3], null) ?? "") + (st - 1 + len < t.Length ? t.Substring(st - 1 + len) : "");
            });
            F("treverse", a => a[0] == null ? null : new string(Conv.ToText(a[0], null).Reverse().ToArray()));
            F("tconcat", a => string.Concat(a.Select(x => Conv.ToText(x, null) ?? "")));
            F("ttext", a => Conv.ToText(a[0], a[1] is string t && t.Length > 0 ? TypeCache(t) : null));
            F("tstr", a =>
            {
                if (a[0] == null) return null;
                int len = a.Length > 1 && a[1] != null ? (int)System.Convert.ToInt64(a[1]) : 10, dec = a.Length > 2 && a[2] != null ? (int)System.Convert.ToInt64(a[2]) : 0;
                string t = Math.Round(Conv.ToDecimal(a[0]), Math.Min(dec, 16), MidpointRounding.AwayFromZero).ToString("F" + Math.Min(dec, 16), Inv);
                if (t.Length > len && t.Contains('.')) t = t.Substring(0, Math.Max(t.IndexOf('.'), len)).TrimEnd('.');
                return t.Length > len ? new string('*', len) : t.PadLeft(len);
            });
            F("tround", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                int n = (int)System.Convert.ToInt64(a[1]);
                bool trunc = a.Length > 2 && a[2] != null && System.Convert.ToInt64(a[2]) != 0;
                decimal d = Conv.ToDecimal(a[0]);
                decimal f = 1;
                for (int i = 0; i < Math.Abs(n); i++) f *= 10;
                decimal r = n >= 0 ? (trunc ? decimal.Truncate(d * f) / f : Math.Round(d, Math.Min(n, 28), MidpointRounding.AwayFromZero))
                                   : (trunc ? decimal.Truncate(d / f) * f : Math.Round(d / f, 0, MidpointRounding.AwayFromZero) * f);
                return a[0] is long ? (object)(long)r : (double)r;
            });
            F("tfloor", a => a[0] == null ? null : a[0] is long ? a[0] : (object)Math.Floor(System.Convert.ToDouble(a[0], Inv)));
            F("tceiling", a => a[0] == null ? null : a[0] is long ? a[0] : (object)Math.Ceiling(System.Convert.ToDouble(a[0], Inv)));
            F("tpower", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                double r = Math.Pow(System.Convert.ToDouble(a[0], Inv), System.Convert.ToDouble(a[1], Inv));
                return a[0] is long ? (object)(long)Math.Truncate(r) : r;
            });
            // A negative input gives NaN from Math.Sqrt here, where SQL Server raises an invalid
            // floating point operation error.
            F("tsqrt", a => a[0] == null ? null : (object)Math.Sqrt(System.Convert.ToDouble(a[0], Inv)));
            F("tsign", a => a[0] == null ? null : (object)(long)Math.Sign(System.Convert.ToDouble(a[0], Inv)));
            // Exponent forms such as '1e5' and amounts with a dollar sign give 0 here. The
            // invariant culture's currency symbol is '¤', and NumberStyles.Number allows no
            // exponent. SQL Server's ISNUMERIC gives 1 for both.
            F("tisnumeric", a => a[0] is long || a[0] is double ? 1L : a[0] is string t && t.Trim().Length > 0
                && decimal.TryParse(t.Trim(), NumberStyles.Number | NumberStyles.AllowCurrencySymbol, Inv, out _) ? 1L : 0L);
            F("tisdate", a =>
            {
                if (a[0] is not string t) return 0L;
                try { Conv.ParseDate(t, s.DateOrder, false); return 1L; } catch (SqlError) { return 0L; }
            });
            F("tformat", a =>
            {
                if (a[0] == null || a[2] == null) return null;
                var t = a[1] is string d && d.Length > 0 ? TypeCache(d) : null;
                string f = Conv.ToText(a[2], null);
                // Format strings use the invariant culture here. SQL Server's FORMAT without a
                // culture argument uses the session language, so standard patterns such as 'D' or
                // 'C' can give other text.
                if (t?.Kind == SqlType.DateTime || t == null && a[0] is string) return Date(a[0], s).ToString(f, Inv);
                return Conv.ToDecimal(a[0] is string n ? Conv.Convert(n, null, TsType.Float) : a[0]).ToString(f, Inv);
            });
            F2("tnewid", a => Guid.NewGuid().ToString().ToUpperInvariant());
            // This is called once per row, since it is registered as non-deterministic. SQL Server
            // evaluates RAND() without a seed once per query, so every row gets the same value.
            F2("trand", a => Random.Shared.NextDouble());
        }

        static SqlError DivZero() => new SqlError(8134, "Divide by zero error encountered.");

        static object Add(object a, object b)
        {
            if (a == null || b == null) return null;
            if (a is string x && b is string y) return x + y;
            if (a is byte[] || b is byte[]) return a is byte[] p && b is byte[] q ? p.Concat(q).ToArray() : null;
            if (a is long l && b is long m) return l + m;
            if (a is string || b is string)
            {
                var num = a is string ? b : a;
                var text = (string)(a is string ? a : b);
                object n = num is long ? Conv.Convert(text, TsType.VarChar(-1), TsType.BigInt) : Conv.Convert(text, TsType.VarChar(-1), TsType.Float);
                return n is long nl && num is long ml ? nl + ml : (double)(Conv.ToDecimal(n) + Conv.ToDecimal(num));
            }
            return (double)(Conv.ToDecimal(a) + Conv.ToDecimal(b));
        }

        /// <summary>mode 1: integer division; 0: decimal/float; -1: integer when both values are integers.</summary>
        static object Divide(object a, object b, long mode)
        {
            if (a == null || b == null) return null;
            if (a is string sa) a = Conv.Convert(sa, null, TsType.Float);
            if (b is string sb) b = Conv.Convert(sb, null, TsType.Float);
            bool isInt = mode == 1 || mode == -1 && a is long && b is long;
            if (isInt)
            {
                long y = System.Convert.ToInt64(b is double bd ? Math.Truncate(bd) : b);
                if (y == 0) throw DivZero();
                return System.Convert.ToInt64(a is double ad ? Math.Truncate(ad) : a) / y;
            }
            if (a is double da && (Math.Abs(da) > 1e27 || da != Math.Round(da, 12)) || b is double db && (Math.Abs(db) > 1e27 || db != Math.Round(db, 12)))
            {
                double q = System.Convert.ToDouble(b, Inv);
                if (q == 0) throw DivZero();
                return System.Convert.ToDouble(a, Inv) / q;
            }
            decimal d = Conv.ToDecimal(b);
            if (d == 0) throw DivZero();
            return (double)(Conv.ToDecimal(a) / d);
        }

        static string Left(string t, long n)
        {
            if (n < 0) throw new SqlError(536, "Invalid length parameter passed to the left function.");
            return n >= t.Length ? t : t.Substring(0, (int)n);
        }

        static readonly Dictionary<string, TsType> typeCache = new Dictionary<string, TsType>();
        static TsType TypeCache(string decl)
        {
            lock (typeCache)
            {
                if (!typeCache.TryGetValue(decl, out var t)) typeCache[decl] = t = TsType.Parse(decl);
                return t;
            }
        }

        static readonly Dictionary<string, Regex> likeCache = new Dictionary<string, Regex>();
        /// <summary>A T-SQL LIKE pattern (% _ [..] [^..]) as a case-insensitive regex; trailing spaces of the value are ignored.</summary>
        public static Regex LikeRegex(string pattern, string escape, bool whole = true)
        {
            string key = pattern + "\u0001" + escape + whole;
            lock (likeCache)
                if (likeCache.TryGetValue(key, out var cached)) return cached;
            var sb = new StringBuilder(whole ? "^" : "");
            for (int i = 0; i < pattern.Length; i++)
            {
                char ch = pattern[i];
                if (escape != null && escape.Length > 0 && ch == escape[0] && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
                if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (ch == '[')
                {
                    int end = pattern.IndexOf(']', i + 1);
                    if (end < 0) { sb.Append("\\["); continue; }
                    string set = pattern.Substring(i + 1, end - i - 1);
                    bool neg = set.StartsWith("^");
                    if (neg) set = set.Substring(1);
                    sb.Append('[').Append(neg ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = end;
                }
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            if (whole) sb.Append(" *$");
            var rx = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            lock (likeCache) { if (likeCache.Count > 2000) likeCache.Clear(); likeCache[key] = rx; }
            return rx;
        }

        // ---- dates ----

        static DateTime Date(object v, Session s) => v is string t ? Conv.ParseDate(t, s.DateOrder, true)
            : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, Inv));

        public static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
            }
        }

        static long DatePart(string p, DateTime d) => p switch
        {
            "year" => d.Year, "quarter" => (d.Month + 2) / 3, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
            "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
            "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, _ => d.Millisecond
        };

        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (p)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return ((long)(b.Date - a.Date).TotalDays + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7;
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }
        static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;
    }
}
