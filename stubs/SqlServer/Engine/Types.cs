// Stand-in for Microsoft SQL Server (not the real server): T-SQL data types as the engine sees them, and the
// conversions between client values, SQLite storage values and T-SQL types (CAST/CONVERT rules, datetime
// parsing and CONVERT styles, decimal rounding, truncation and NOT NULL checks).
//
// Storage in SQLite: integers and bit as INTEGER; decimal/numeric/money as REAL (rounded to the scale on
// every conversion); float as REAL; datetime/date as TEXT 'yyyy-MM-dd HH:mm:ss.fff' (orders like dates);
// char/varchar/nvarchar as TEXT; image/varbinary as BLOB.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn.Engine
{
    /// <summary>A T-SQL data type: the contract's kind plus the declared name, length, precision and scale.</summary>
    sealed class TsType
    {
        public SqlType Kind;
        public string Name;       // lower-case T-SQL name: int, numeric, varchar, datetime, ...
        public int Length;        // characters/bytes for strings and binaries; -1 = max
        public byte Precision, Scale;

        public static readonly TsType Int = new TsType { Kind = SqlType.Int, Name = "int" };
        public static readonly TsType BigInt = new TsType { Kind = SqlType.BigInt, Name = "bigint" };
        public static readonly TsType Float = new TsType { Kind = SqlType.Float, Name = "float" };
        public static readonly TsType Bit = new TsType { Kind = SqlType.Bit, Name = "bit" };
        public static readonly TsType DateTime = new TsType { Kind = SqlType.DateTime, Name = "datetime" };
        public static TsType VarChar(int n) => new TsType { Kind = SqlType.VarChar, Name = "varchar", Length = n };
        public static TsType NVarChar(int n) => new TsType { Kind = SqlType.NVarChar, Name = "nvarchar", Length = n };
        public static TsType Decimal(int p, int s)
        {
            if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; }
            return new TsType { Kind = SqlType.Decimal, Name = "numeric", Precision = (byte)Math.Max(p, 1), Scale = (byte)Math.Max(0, s) };
        }

        public bool IsString => Kind == SqlType.VarChar || Kind == SqlType.NVarChar;
        public bool IsNumber => Kind == SqlType.Int || Kind == SqlType.BigInt || Kind == SqlType.Decimal || Kind == SqlType.Float || Kind == SqlType.Bit;
        public bool IsInteger => Kind == SqlType.Int || Kind == SqlType.BigInt || Kind == SqlType.Bit;
        public bool IsFixedChar => Name == "char" || Name == "nchar";

        /// <summary>Builds a type from a T-SQL name and its size arguments (null when absent; -1 = max).</summary>
        public static TsType Of(string name, int? a, int? b)
        {
            name = name.ToLowerInvariant();
            switch (name)
            {
                case "int": return Int;
                case "smallint": case "tinyint": return new TsType { Kind = SqlType.Int, Name = name };
                case "bigint": return BigInt;
                case "bit": return Bit;
                case "float": case "real": return new TsType { Kind = SqlType.Float, Name = name };
                case "decimal": case "numeric": return new TsType { Kind = SqlType.Decimal, Name = name, Precision = (byte)(a ?? 18), Scale = (byte)(b ?? 0) };
                case "money": return new TsType { Kind = SqlType.Decimal, Name = name, Precision = 19, Scale = 4 };
                case "smallmoney": return new TsType { Kind = SqlType.Decimal, Name = name, Precision = 10, Scale = 4 };
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": case "time":
                    return new TsType { Kind = SqlType.DateTime, Name = name };
                case "char": case "varchar": return new TsType { Kind = SqlType.VarChar, Name = name, Length = a ?? 1 };
                case "nchar": case "nvarchar": case "sysname": return new TsType { Kind = SqlType.NVarChar, Name = name == "sysname" ? "nvarchar" : name, Length = name == "sysname" ? 128 : a ?? 1 };
                case "text": return new TsType { Kind = SqlType.VarChar, Name = name, Length = -1 };
                case "ntext": case "xml": return new TsType { Kind = SqlType.NVarChar, Name = name, Length = -1 };
                // Kept as 36-character text, so COL_LENGTH gives 36, whereas SQL Server's
                // uniqueidentifier takes 16 bytes.
                case "uniqueidentifier": return new TsType { Kind = SqlType.VarChar, Name = name, Length = 36 };
                case "binary": case "varbinary": return new TsType { Kind = SqlType.VarBinary, Name = name, Length = a ?? 1 };
                case "image": case "timestamp": case "rowversion": return new TsType { Kind = SqlType.VarBinary, Name = name, Length = -1 };
                default: throw new SqlError(2715, "Column, parameter, or variable: Cannot find data type " + name + ".");
            }
        }

        static readonly Regex declRx = new Regex(@"^\s*(\w+)\s*(?:\(\s*(max|\d+)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
        /// <summary>Parses a declaration such as "numeric(13,2)" or "varchar(max)" (as kept in SQLite's declared type).</summary>
        public static TsType Parse(string decl)
        {
            var m = declRx.Match(decl ?? "");
            if (!m.Success) return null;
            int? a = m.Groups[2].Success ? (m.Groups[2].Value.ToLowerInvariant() == "max" ? -1 : int.Parse(m.Groups[2].Value)) : null;
            int? b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : null;
            try { return Of(m.Groups[1].Value, a, b); } catch (SqlError) { return null; }
        }

        public string Decl()
        {
            switch (Name)
            {
                case "decimal": case "numeric": return Name + "(" + Precision + "," + Scale + ")";
                case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                    return Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
                default: return Name;
            }
        }

        public Column ToColumn(string name) => new Column
        {
            Name = name, Type = Kind,
            Length = Kind == SqlType.VarChar || Kind == SqlType.NVarChar || Kind == SqlType.VarBinary ? Length : 0,
            Precision = Kind == SqlType.Decimal ? Precision : (byte)0, Scale = Kind == SqlType.Decimal ? Scale : (byte)0
        };

        /// <summary>Bytes as COL_LENGTH reports them.</summary>
        public int ByteLength()
        {
            switch (Kind)
            {
                case SqlType.VarChar: return Length;
                case SqlType.NVarChar: return Length < 0 ? -1 : Length * 2;
                case SqlType.VarBinary: return Length;
                case SqlType.Decimal: return Precision <= 9 ? 5 : Precision <= 19 ? 9 : Precision <= 28 ? 13 : 17;
                // Every date and time type, and real, report 8 bytes here, unlike SQL Server,
                // where for example date takes 3 bytes, smalldatetime 4 and real 4.
                case SqlType.BigInt: case SqlType.Float: case SqlType.DateTime: return 8;
                case SqlType.Bit: return 1;
                default: return Name == "smallint" ? 2 : Name == "tinyint" ? 1 : 4;
            }
        }

        static int Rank(TsType t) => t == null ? 0 : t.Kind switch
        {
            SqlType.DateTime => 9, SqlType.Float => 8, SqlType.Decimal => 7, SqlType.BigInt => 6, SqlType.Int => 5,
            SqlType.Bit => 4, SqlType.NVarChar => 3, SqlType.VarChar => 2, _ => 1
        };
        /// <summary>The result type of CASE/COALESCE/UNION branches: the one of highest precedence.</summary>
        public static TsType Common(TsType a, TsType b)
        {
            if (a == null) return b;
            if (b == null) return a;
            if (a.Kind == SqlType.Decimal && b.Kind == SqlType.Decimal)
            {
                int s = Math.Max(a.Scale, b.Scale);
                return Decimal(Math.Max(a.Precision - a.Scale, b.Precision - b.Scale) + s, s);
            }
            if (a.IsString && b.IsString)
                return new TsType { Kind = a.Kind == SqlType.NVarChar || b.Kind == SqlType.NVarChar ? SqlType.NVarChar : SqlType.VarChar,
                    Name = a.Kind == SqlType.NVarChar || b.Kind == SqlType.NVarChar ? "nvarchar" : "varchar",
                    Length = a.Length < 0 || b.Length < 0 ? -1 : Math.Max(a.Length, b.Length) };
            return Rank(a) >= Rank(b) ? a : b;
        }
        /// <summary>An integer type seen as decimal, for decimal arithmetic.</summary>
        public TsType AsDecimal() => Kind == SqlType.Decimal ? this : Kind == SqlType.BigInt ? Decimal(19, 0) : Decimal(10, 0);
    }

    /// <summary>Value conversions. "Db" values are what SQLite holds: null, long, double, string, byte[].</summary>
    static class Conv
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static SqlError Err(int n, string msg) => new SqlError(n, msg);

        /// <summary>A value from the client (or a C# computation) in SQLite's representation.</summary>
        public static object ToDb(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte or short or int or long: return System.Convert.ToInt64(v);
                case decimal d: return (double)d;
                case float f: return (double)f;
                case DateTime dt: return dt.ToString(DateFormat, Inv);
                case DateTimeOffset o: return o.DateTime.ToString(DateFormat, Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case char c: return c.ToString();
                default: return v;
            }
        }

        /// <summary>The type a client parameter value gets when it is used as a variable.</summary>
        public static TsType TypeOfParameter(Parameter p)
        {
            switch (p.Type)
            {
                case SqlType.Decimal:
                    int s = p.Value is decimal d ? (int)((decimal.GetBits(d)[3] >> 16) & 0xFF) : 4;
                    return TsType.Decimal(38, s);
                case SqlType.VarChar: return TsType.VarChar(-1);
                case SqlType.NVarChar: return TsType.NVarChar(-1);
                case SqlType.VarBinary: return TsType.Of("varbinary", -1, null);
                case SqlType.Int: return TsType.Int;
                case SqlType.BigInt: return TsType.BigInt;
                case SqlType.Float: return TsType.Float;
                case SqlType.Bit: return TsType.Bit;
                default: return TsType.DateTime;
            }
        }

        /// <summary>A SQLite value handed to the client as the given type (null type: as it is).</summary>
        public static object ToClient(object v, TsType t)
        {
            if (v == null || v is DBNull) return null;
            if (t == null) return v;
            switch (t.Kind)
            {
                case SqlType.Bit: return v is string s0 ? (s0 == "1" || s0.Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToDouble(v, Inv) != 0;
                case SqlType.Int: return (int)ToLong(v, t);
                case SqlType.BigInt: return ToLong(v, t);
                case SqlType.Float: return v is string s1 ? double.Parse(s1, Inv) : System.Convert.ToDouble(v, Inv);
                case SqlType.Decimal: return Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero) + new decimal(0, 0, 0, false, Math.Min(t.Scale, (byte)28));
                case SqlType.DateTime: return v is string s2 ? ParseDate(s2, "mdy", true) : System.DateTime.FromOADate(System.Convert.ToDouble(v) - 2);
                case SqlType.VarBinary: return v is byte[] ? v : Encoding.UTF8.GetBytes(ToText(v, null));
                default: return ToText(v, null);
            }
        }

        static long ToLong(object v, TsType t)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (long)Math.Truncate(d);
                case string s:
                    if (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, Inv, out var r)) return r;
                    throw Err(245, "Conversion failed when converting the varchar value '" + s + "' to data type " + (t?.Name ?? "int") + ".");
                default: throw Err(206, "Operand type clash: varbinary is incompatible with int");
            }
        }

        public static decimal ToDecimal(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d:
                    // This stub fails above about 7.9e28, the limit of the C# decimal, while SQL
                    // Server's numeric holds values up to 38 digits.
                    if (double.IsNaN(d) || double.IsInfinity(d) || Math.Abs(d) > 7.9e28) throw Err(8115, "Arithmetic overflow error converting float to data type numeric.");
                    return (decimal)d;
                case string s:
                    if (decimal.TryParse(s.Trim(), NumberStyles.Number | NumberStyles.AllowExponent, Inv, out var r)) return r;
                    throw Err(8114, "Error converting data type varchar to numeric.");
                case decimal m: return m;
                default: throw Err(8114, "Error converting data type varbinary to numeric.");
            }
        }

        /// <summary>A value as text, the way CAST(x AS varchar) shows it; decimals with their scale.</summary>
        public static string ToText(object v, TsType from, int style = 0)
        {
            switch (v)
            {
                case null: return null;
                case string s:
                    if (from != null && from.Kind == SqlType.DateTime) return FormatDate(ParseDate(s, "mdy", true), style);
                    return s;
                case long l: return from != null && from.Kind == SqlType.Decimal ? ((decimal)l).ToString("F" + from.Scale, Inv) : l.ToString(Inv);
                case double d:
                    if (from != null && from.Kind == SqlType.Decimal) return Math.Round(ToDecimal(d), from.Scale, MidpointRounding.AwayFromZero).ToString("F" + from.Scale, Inv);
                    if (from == null || from.Kind == SqlType.Float) return FormatFloat(d);
                    return ((decimal)d).ToString(Inv);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return System.Convert.ToString(v, Inv);
            }
        }

        static string FormatFloat(double d)
        {
            // Whole floats print every digit and others up to 15 significant digits, whereas SQL
            // Server's CAST of a float to varchar shows at most 6 significant digits, giving
            // '1e+006' for a million.
            if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return d.ToString("0", Inv);
            var r = d.ToString("G15", Inv);
            return r.Contains('E') ? d.ToString("0.######e+000", Inv) : r;
        }

        /// <summary>
        /// Converts a SQLite value of type 'from' (null: unknown) to type 'to', returning the SQLite value.
        /// store: the target is a table column (too-long strings fail with 8152 instead of being cut).
        /// </summary>
        public static object Convert(object v, TsType from, TsType to, int style = 0, bool store = false, string dateOrder = "mdy")
        {
            if (v == null || v is DBNull) return null;
            switch (to.Kind)
            {
                case SqlType.Int:
                case SqlType.BigInt:
                {
                    long r;
                    if (v is string s && from?.Kind != SqlType.DateTime)
                    {
                        s = s.Trim();
                        if (s.Length == 0) r = 0;
                        else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out r))
                        {
                            // When the source type is unknown, a decimal string such as '1.5' is
                            // cut to an integer here, whereas SQL Server fails with 245 converting
                            // such a varchar to int.
                            if (from == null && decimal.TryParse(s, NumberStyles.Number, Inv, out var dd)) r = (long)decimal.Truncate(dd);
                            else throw Err(245, "Conversion failed when converting the " + (from?.Name ?? "varchar") + " value '" + s + "' to data type " + to.Name + ".");
                        }
                    }
                    else if (v is double d) r = (long)Math.Truncate(d);
                    else if (v is long l) r = l;
                    else if (v is string ds) r = (long)(ParseDate(ds, dateOrder, true) - new System.DateTime(1900, 1, 1)).TotalDays;
                    else throw Err(529, "Explicit conversion from data type varbinary to " + to.Name + " is not allowed.");
                    long max = to.Name == "tinyint" ? 255 : to.Name == "smallint" ? short.MaxValue : to.Kind == SqlType.Int ? int.MaxValue : long.MaxValue;
                    long min = to.Name == "tinyint" ? 0 : to.Name == "smallint" ? short.MinValue : to.Kind == SqlType.Int ? int.MinValue : long.MinValue;
                    if (r > max || r < min) throw Err(8115, "Arithmetic overflow error converting expression to data type " + to.Name + ".");
                    return r;
                }
                case SqlType.Bit:
                    if (v is string bs)
                    {
                        bs = bs.Trim();
                        if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                        if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                        if (!double.TryParse(bs, NumberStyles.Float, Inv, out var bd)) throw Err(245, "Conversion failed when converting the varchar value '" + bs + "' to data type bit.");
                        return bd != 0 ? 1L : 0L;
                    }
                    return System.Convert.ToDouble(v, Inv) != 0 ? 1L : 0L;
                case SqlType.Float:
                    if (v is string fs)
                    {
                        if (double.TryParse(fs.Trim(), NumberStyles.Float, Inv, out var f)) return f;
                        throw Err(8114, "Error converting data type varchar to float.");
                    }
                    if (v is byte[]) throw Err(529, "Explicit conversion from data type varbinary to float is not allowed.");
                    return System.Convert.ToDouble(v, Inv);
                case SqlType.Decimal:
                {
                    decimal m = v is string ms && ms.Trim().Length == 0 ? throw Err(8114, "Error converting data type varchar to numeric.") : ToDecimal(v);
                    m = Math.Round(m, to.Scale, MidpointRounding.AwayFromZero);
                    if (to.Precision - to.Scale < 29 && Math.Abs(m) >= Pow10(to.Precision - to.Scale))
                        throw Err(8115, "Arithmetic overflow error converting " + (v is string ? "varchar" : v is double && from?.Kind == SqlType.Float ? "float" : from?.Kind == SqlType.Int ? "int" : "numeric") + " to data type numeric.");
                    // Numeric values go back to SQLite as double, so past about 15 significant
                    // digits they lose precision, unlike SQL Server, whose numeric is exact up to
                    // 38 digits.
                    return (double)m;
                }
                case SqlType.DateTime:
                {
                    System.DateTime dt;
                    if (v is string ts) dt = ParseDate(ts, StyleOrder(style) ?? dateOrder, false);
                    else if (v is long || v is double) dt = new System.DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, Inv));
                    else throw Err(529, "Explicit conversion from data type varbinary to datetime is not allowed.");
                    if (to.Name == "date") dt = dt.Date;
                    if (to.Name == "smalldatetime") dt = new System.DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0).AddMinutes(dt.Second >= 30 ? 1 : 0);
                    return dt.ToString(DateFormat, Inv);
                }
                case SqlType.VarBinary:
                    // Strings of both kinds become UTF-8 bytes here, whereas SQL Server gives
                    // nvarchar as UTF-16 bytes; binary lengths are also never checked or cut.
                    return v is byte[] ? v : v is string bstr ? Encoding.UTF8.GetBytes(bstr) : BitConverter.GetBytes(System.Convert.ToInt64(v)).Reverse().ToArray();
                default:
                {
                    string s = ToText(v, from, style);
                    if (to.Length > 0 && s.Length > to.Length)
                    {
                        if (store && s.TrimEnd(' ').Length > to.Length) throw Err(8152, "String or binary data would be truncated.");
                        s = s.Substring(0, to.Length);
                    }
                    if (to.IsFixedChar && to.Length > 0 && s.Length < to.Length) s = s.PadRight(to.Length);
                    return s;
                }
            }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

        // ---- datetime text ----

        static string StyleOrder(int style)
        {
            switch (style % 100)
            {
                case 1: case 10: return "mdy";
                case 3: case 4: case 5: return "dmy";
                case 2: case 11: case 12: case 20: case 21: case 26: return "ymd";
                default: return null;
            }
        }

        static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };
        static readonly Regex timeRx = new Regex(@"^(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?\s*([AaPp][Mm])?$");
        static readonly Regex ymdRx = new Regex(@"^(\d{4})([-/.])(\d{1,2})\2(\d{1,2})$");
        static readonly Regex numRx = new Regex(@"^(\d{1,4})([-/.])(\d{1,2})\2(\d{1,4})$");
        static readonly Regex unsepRx = new Regex(@"^(\d{4})(\d{2})(\d{2})$");
        static readonly Regex dmonRx = new Regex(@"^(\d{1,2})[-/ .]?([A-Za-z]+)[-/ .,]*(\d{2,4})$");
        static readonly Regex mondRx = new Regex(@"^([A-Za-z]+)[-/ .]*(\d{1,2})(?:st|nd|rd|th)?[-/ .,]*(\d{4})$");

        /// <summary>Parses text the way SQL Server converts a string to datetime; order is "mdy", "dmy" or "ymd".</summary>
        public static System.DateTime ParseDate(string text, string order, bool quiet)
        {
            if (quiet && text.Length == 23 && System.DateTime.TryParseExact(text, DateFormat, Inv, DateTimeStyles.None, out var fast)) return fast;
            string s = text.Trim();
            if (s.Length == 0) return new System.DateTime(1900, 1, 1);
            string datePart = s, timePart = null;
            int t = s.IndexOf('T');
            if (t == 10 && char.IsDigit(s[0])) { datePart = s.Substring(0, 10); timePart = s.Substring(11); }
            else
            {
                var m = Regex.Match(s, @"^(.*?)\s+(\d{1,2}:\d.*)$");
                if (m.Success) { datePart = m.Groups[1].Value; timePart = m.Groups[2].Value; }
                else if (timeRx.IsMatch(s)) { datePart = ""; timePart = s; }
            }
            int y = 1900, mo = 1, d = 1;
            Match g;
            bool ok = true;
            if (datePart.Length == 0) { }
            else if ((g = unsepRx.Match(datePart)).Success) { y = int.Parse(g.Groups[1].Value); mo = int.Parse(g.Groups[2].Value); d = int.Parse(g.Groups[3].Value); }
            else if ((g = ymdRx.Match(datePart)).Success) { y = int.Parse(g.Groups[1].Value); mo = int.Parse(g.Groups[3].Value); d = int.Parse(g.Groups[4].Value); }
            else if ((g = numRx.Match(datePart)).Success)
            {
                int a = int.Parse(g.Groups[1].Value), b = int.Parse(g.Groups[3].Value), c = int.Parse(g.Groups[4].Value);
                if (order == "dmy") { d = a; mo = b; y = c; }
                else if (order == "ymd") { y = a; mo = b; d = c; }
                else { mo = a; d = b; y = c; }
                if (g.Groups[1].Value.Length > 2 && order != "ymd") ok = false;
                if (y < 100) y += y < 50 ? 2000 : 1900;
            }
            else if ((g = dmonRx.Match(datePart)).Success || (g = mondRx.Match(datePart)).Success)
            {
                bool dayFirst = char.IsDigit(g.Groups[1].Value[0]);
                string mon = (dayFirst ? g.Groups[2].Value : g.Groups[1].Value).ToLowerInvariant();
                mo = mon.Length >= 3 ? Array.IndexOf(Months, mon.Substring(0, 3)) + 1 : 0;
                d = int.Parse(dayFirst ? g.Groups[1].Value : g.Groups[2].Value);
                y = int.Parse(g.Groups[3].Value);
                if (y < 100) y += y < 50 ? 2000 : 1900;
            }
            else ok = false;
            int hh = 0, mi = 0, ss = 0, ms = 0;
            if (ok && timePart != null)
            {
                var tm = timeRx.Match(timePart.Trim());
                if (!tm.Success) ok = false;
                else
                {
                    hh = int.Parse(tm.Groups[1].Value); mi = int.Parse(tm.Groups[2].Value);
                    if (tm.Groups[3].Success) ss = int.Parse(tm.Groups[3].Value);
                    if (tm.Groups[4].Success) ms = (int)Math.Round(double.Parse("0." + tm.Groups[4].Value, Inv) * 1000);
                    if (tm.Groups[5].Success)
                    {
                        bool pm = char.ToLowerInvariant(tm.Groups[5].Value[0]) == 'p';
                        if (hh == 12) hh = 0;
                        if (pm) hh += 12;
                    }
                }
            }
            // Years from 1 are accepted and milliseconds are kept as given, unlike SQL Server's
            // datetime, which starts at 1753 and rounds milliseconds to steps of .000, .003 or
            // .007.
            if (ok && mo >= 1 && mo <= 12 && y >= 1 && y <= 9999 && d >= 1 && d <= System.DateTime.DaysInMonth(y, mo) && hh < 24 && mi < 60 && ss < 60)
                return new System.DateTime(y, mo, d, hh, mi, ss).AddMilliseconds(Math.Min(ms, 999));
            throw Err(241, "Conversion failed when converting date and/or time from character string.");
        }

        static string P2(int v) => v.ToString("00", Inv);
        static string MonthName(int m) => CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(m);

        /// <summary>A datetime as CONVERT(varchar, d, style) shows it.</summary>
        public static string FormatDate(System.DateTime d, int style)
        {
            bool four = style >= 100 || style == 0 || style == 20 || style == 21 || style == 25 || style == 9 || style == 13;
            string yy = four ? d.Year.ToString("0000") : P2(d.Year % 100);
            string h12 = (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString(Inv).PadLeft(2), ampm = d.Hour < 12 ? "AM" : "PM";
            switch (style % 100)
            {
                case 1: return P2(d.Month) + "/" + P2(d.Day) + "/" + yy;
                case 2: return yy + "." + P2(d.Month) + "." + P2(d.Day);
                case 3: return P2(d.Day) + "/" + P2(d.Month) + "/" + yy;
                case 4: return P2(d.Day) + "." + P2(d.Month) + "." + yy;
                case 5: return P2(d.Day) + "-" + P2(d.Month) + "-" + yy;
                case 6: return P2(d.Day) + " " + MonthName(d.Month) + " " + yy;
                case 7: return MonthName(d.Month) + " " + P2(d.Day) + ", " + yy;
                case 8: case 24: return d.ToString("HH:mm:ss", Inv);
                case 9: return MonthName(d.Month) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + h12 + ":" + P2(d.Minute) + ":" + P2(d.Second) + ":" + d.Millisecond.ToString("000") + ampm;
                case 10: return P2(d.Month) + "-" + P2(d.Day) + "-" + yy;
                case 11: return yy + "/" + P2(d.Month) + "/" + P2(d.Day);
                case 12: return yy + P2(d.Month) + P2(d.Day);
                case 13: return P2(d.Day) + " " + MonthName(d.Month) + " " + d.Year + " " + d.ToString("HH:mm:ss:fff", Inv);
                case 14: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 25: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 26: return style == 126 ? d.ToString(d.Millisecond == 0 ? "yyyy-MM-ddTHH:mm:ss" : "yyyy-MM-ddTHH:mm:ss.fff", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                default: return MonthName(d.Month) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + h12 + ":" + P2(d.Minute) + ampm;
            }
        }

        /// <summary>The type of a result column whose static type is unknown, from its values.</summary>
        public static TsType InferType(IEnumerable<object> values)
        {
            TsType t = null;
            foreach (var v in values)
            {
                TsType n = v switch
                {
                    null => null,
                    long l => l >= int.MinValue && l <= int.MaxValue ? TsType.Int : TsType.BigInt,
                    double _ => TsType.Float,
                    byte[] _ => TsType.Of("varbinary", -1, null),
                    string s => TsType.VarChar(s.Length > 8000 ? -1 : 8000),
                    _ => TsType.VarChar(8000)
                };
                if (n == null || t == n) continue;
                if (t == null || t.Kind == SqlType.Int && (n.Kind == SqlType.BigInt || n.Kind == SqlType.Float) || t.Kind == SqlType.BigInt && n.Kind == SqlType.Float) t = n;
                else if (n.IsString || n.Kind == SqlType.VarBinary) t = n;
                else if (t.Kind == SqlType.VarChar && n.Kind == SqlType.VarChar && n.Length < 0) t = n;
            }
            return t ?? TsType.Int;
        }
    }
}
