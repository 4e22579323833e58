// Stand-in for Microsoft SQL Server (not the real server): reads the payload of a client message
// (little-endian integers, UCS-2 strings, ALL_HEADERS) and decodes RPC parameters (TYPE_INFO and
// value) into the contract's Parameter values.
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn.Tds
{
    sealed class TdsReader
    {
        readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0) { this.data = data; Pos = pos; }

        public bool AtEnd => Pos >= data.Length;
        public byte Peek() => data[Pos];

        byte[] Take(int n)
        {
            if (n < 0 || Pos + n > data.Length) throw new InvalidDataException("TDS message is shorter than it says");
            var b = new byte[n];
            Buffer.BlockCopy(data, Pos, b, 0, n);
            Pos += n;
            return b;
        }

        public byte U8() => Take(1)[0];
        public ushort U16() => BitConverter.ToUInt16(Take(2), 0);
        public int I32() => BitConverter.ToInt32(Take(4), 0);
        public uint U32() => BitConverter.ToUInt32(Take(4), 0);
        public ulong U64() => BitConverter.ToUInt64(Take(8), 0);
        public byte[] Bytes(int n) => Take(n);
        public string Ucs2(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
        public string BVarChar() => Ucs2(U8());
        public string USVarChar() => Ucs2(U16());
        /// <summary>B_VARBYTE holding UCS-2 text (transaction and savepoint names).</summary>
        public string BVarByteText() => Encoding.Unicode.GetString(Take(U8()));

        /// <summary>ALL_HEADERS (transaction descriptor, trace activity): skipped, TotalLength includes itself.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(data, Pos);
            if (total < 4 || Pos + total > data.Length) throw new InvalidDataException("bad ALL_HEADERS length");
            Pos += total;
        }

        /// <summary>Unsigned little-endian integer of n (up to 8) bytes.</summary>
        ulong UInt(int n)
        {
            var b = Take(n);
            ulong v = 0;
            for (int i = n - 1; i >= 0; i--) v = v << 8 | b[i];
            return v;
        }

        /// <summary>Set by ReadParameter when the client marked the parameter "default value" (a null value): it counts as not supplied.</summary>
        public bool LastWasDefault;

        /// <summary>One RPC parameter: B_VARCHAR name, status flags, TYPE_INFO, value.</summary>
        public Parameter ReadParameter()
        {
            var p = new Parameter { Name = BVarChar() };
            byte status = U8();
            p.Output = (status & 0x01) != 0;
            LastWasDefault = (status & 0x02) != 0;
            byte type = U8();
            switch (type)
            {
                case 0x1F: p.Type = SqlType.NVarChar; return p;                       // NULLTYPE
                case 0x30: p.Type = SqlType.Int; p.Value = (int)U8(); return p;        // INT1 (tinyint)
                case 0x34: p.Type = SqlType.Int; p.Value = (int)(short)U16(); return p;
                case 0x38: p.Type = SqlType.Int; p.Value = I32(); return p;
                case 0x7F: p.Type = SqlType.BigInt; p.Value = (long)U64(); return p;
                case 0x32: p.Type = SqlType.Bit; p.Value = U8() != 0; return p;
                case 0x3B: p.Type = SqlType.Float; p.Value = (double)BitConverter.ToSingle(Take(4), 0); return p;
                case 0x3E: p.Type = SqlType.Float; p.Value = BitConverter.ToDouble(Take(8), 0); return p;
                case 0x3C: case 0x7A: p.Type = SqlType.Decimal; p.Value = Money(type == 0x3C ? 8 : 4); return p;
                case 0x3D: case 0x3A: p.Type = SqlType.DateTime; p.Value = DateTimeValue(type == 0x3D ? 8 : 4); return p;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        int max = U8(), n = U8();
                        // A uniqueidentifier is typed VarChar here and its value becomes
                        // upper-case text, where SQL Server keeps it as uniqueidentifier.
                        p.Type = type switch
                        {
                            0x26 => max == 8 ? SqlType.BigInt : SqlType.Int, 0x68 => SqlType.Bit, 0x6D => SqlType.Float,
                            0x6E => SqlType.Decimal, 0x6F => SqlType.DateTime, _ => SqlType.VarChar,
                        };
                        if (n == 0) return p;
                        p.Value = type switch
                        {
                            0x26 => n == 8 ? (long)UInt(8) : n == 4 ? (int)UInt(4) : n == 2 ? (int)(short)UInt(2) : (object)(int)UInt(1),
                            0x68 => U8() != 0,
                            0x6D => n == 4 ? BitConverter.ToSingle(Take(4), 0) : BitConverter.ToDouble(Take(8), 0),
                            0x6E => Money(n),
                            0x6F => DateTimeValue(n),
                            _ => new Guid(Take(n)).ToString().ToUpperInvariant(),
                        };
                        return p;
                    }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:                           // DECIMALN, NUMERICN
                    {
                        U8();
                        U8(); // precision
                        int scale = U8(), n = U8();
                        p.Type = SqlType.Decimal;
                        if (n > 0) p.Value = DecimalValue(n, scale);
                        return p;
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:                           // DATEN, TIMEN, DATETIME2N, DATETIMEOFFSETN
                    {
                        int scale = type == 0x28 ? 0 : U8(), n = U8();
                        p.Type = SqlType.DateTime;
                        if (n > 0) p.Value = DateAndTime(type, scale, n);
                        return p;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = U16();
                        // Only the UTF8 flag of the collation is read, and every other collation
                        // decodes as Windows-1252; SQL Server takes the code page from the
                        // collation's locale instead.
                        Encoding enc = type is 0xA5 or 0xAD ? null : Collation(Take(5));
                        if (type is 0xE7 or 0xEF) enc = Encoding.Unicode;
                        p.Type = enc == null ? SqlType.VarBinary : enc == Encoding.Unicode ? SqlType.NVarChar : SqlType.VarChar;
                        byte[] raw;
                        if (max == 0xFFFF) raw = Plp();
                        else { int n = U16(); raw = n == 0xFFFF ? null : Take(n); }
                        p.Value = raw == null ? null : enc == null ? raw : enc.GetString(raw);
                        return p;
                    }
                case 0x22: case 0x23: case 0x63:                                      // IMAGE, TEXT, NTEXT
                    {
                        I32(); // max length
                        Encoding enc = type == 0x22 ? null : Collation(Take(5));
                        if (type == 0x63) enc = Encoding.Unicode;
                        p.Type = enc == null ? SqlType.VarBinary : enc == Encoding.Unicode ? SqlType.NVarChar : SqlType.VarChar;
                        int n = I32();
                        if (n == -1) return p;
                        var raw = Take(n);
                        p.Value = enc == null ? raw : enc.GetString(raw);
                        return p;
                    }
                default:
                    // Types not listed, such as xml or sql_variant, are refused here; SQL Server
                    // accepts them as RPC parameters.
                    throw new SqlError(8016, $"The incoming RPC parameter {p.Name} has TDS type 0x{type:X2}, which this stand-in for SQL Server does not accept.");
            }
        }

        /// <summary>A PLP value: 8-byte total length (all ones = NULL), then chunks ending with a zero-length one.</summary>
        byte[] Plp()
        {
            if (U64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) { var chunk = Take(n); ms.Write(chunk, 0, n); }
            return ms.ToArray();
        }

        /// <summary>The code page of a 5-byte collation: UTF-8 if its UTF8 flag is set, else Windows-1252.</summary>
        public static Encoding Collation(byte[] c) => (c[3] & 0x04) != 0 ? Encoding.UTF8 : Codepage1252;

        public static readonly Encoding Codepage1252 = Get1252();
        static Encoding Get1252()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(1252);
        }

        decimal Money(int n)
        {
            long v = n == 4 ? I32() : (long)((ulong)U32() << 32 | U32());
            return v / 10000m;
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        DateTime DateTimeValue(int n)
        {
            if (n == 4) { int days = U16(), minutes = U16(); return Base1900.AddDays(days).AddMinutes(minutes); }
            int d = I32();
            uint ticks = U32(); // 1/300 s, shown to the millisecond as SQL Server does (.997, not .9966667)
            return Base1900.AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
        }

        decimal DecimalValue(int n, int scale)
        {
            bool positive = U8() == 1;
            var m = new BigInteger(Take(n - 1), isUnsigned: true);
            var limit = BigInteger.One << 96;
            // Digits past scale 28 or beyond 96 bits are dropped by truncation, while SQL Server
            // holds up to 38 digits exactly.
            for (; scale > 28 || (m >= limit && scale > 0); scale--) m /= 10;
            if (m >= limit) throw new SqlError(8115, "Arithmetic overflow error converting numeric to data type numeric.");
            var b = new byte[12];
            m.ToByteArray(isUnsigned: true).CopyTo(b, 0);
            return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, (byte)scale);
        }

        DateTime DateAndTime(byte type, int scale, int n)
        {
            long ticks = 0;
            int timeBytes = type == 0x28 ? 0 : type == 0x29 ? n : n - (type == 0x2B ? 5 : 3);
            if (timeBytes > 0) ticks = (long)UInt(timeBytes) * (long)Math.Pow(10, 7 - scale);
            DateTime date = type == 0x29 ? Base1900 : DateTime.MinValue.AddDays(UInt(3));
            var value = date.AddTicks(ticks);
            if (type == 0x2B) value = value.AddMinutes((short)U16()); // stored as UTC plus the offset
            return value;
        }
    }
}
