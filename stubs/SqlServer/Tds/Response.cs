// Stand-in for Microsoft SQL Server (not the real server): builds one TDS response (a tabular
// result message) token by token: COLMETADATA/ROW for result sets, DONE/DONEINPROC/DONEPROC,
// ENVCHANGE, ERROR/INFO, LOGINACK, RETURNSTATUS. It is also the IResultSink the engine writes to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn.Tds
{
    static class Token
    {
        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
            EnvChange = 0xE3, Error = 0xAA, Info = 0xAB, LoginAck = 0xAD, ReturnStatus = 0x79, ReturnValue = 0xAC;
    }

    static class DoneStatus
    {
        public const ushort Final = 0x00, More = 0x01, Error = 0x02, Count = 0x10, Attention = 0x20;
    }

    sealed class Response : IResultSink
    {
        /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 1033, ignore case/kana/width, sort id 52 (code page 1252).</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        readonly TdsConnection connection;
        long lastDoneEnd = -1;
        bool error;

        /// <summary>Inside an RPC: statements end with DONEINPROC instead of DONE.</summary>
        public bool InProc;

        public Response(TdsConnection connection)
        {
            this.connection = connection;
            w = new BinaryWriter(ms, Encoding.Unicode);
        }

        void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void BVarByte(byte[] b) { b ??= Array.Empty<byte>(); w.Write((byte)b.Length); w.Write(b); }

        // ---- IResultSink ----

        public void Rows(Column[] columns, IReadOnlyList<object[]> rows)
        {
            if (columns == null || columns.Length == 0) return;
            var shapes = new ColumnShape[columns.Length];
            for (int i = 0; i < columns.Length; i++) shapes[i] = new ColumnShape(columns[i]);
            // Convert every value before writing anything, so that a bad value leaves no half-written token.
            var values = new object[rows.Count][];
            for (int r = 0; r < rows.Count; r++)
            {
                values[r] = new object[columns.Length];
                for (int i = 0; i < columns.Length; i++) values[r][i] = shapes[i].Convert(rows[r][i]);
            }
            w.Write(Token.ColMetadata);
            w.Write((ushort)columns.Length);
            foreach (var s in shapes) s.WriteMetadata(w);
            foreach (var row in values)
            {
                w.Write(Token.Row);
                for (int i = 0; i < shapes.Length; i++) shapes[i].WriteValue(w, row[i]);
            }
        }

        public void Done(StatementKind kind, long? rowCount)
        {
            ushort curCmd = kind switch
            {
                StatementKind.Select => 0xC1, StatementKind.Insert => 0xC3, StatementKind.Delete => 0xC4,
                StatementKind.Update => 0xC5, _ => 0,
            };
            WriteDone(InProc ? Token.DoneInProc : Token.Done, rowCount.HasValue ? DoneStatus.Count : (ushort)0, curCmd, rowCount ?? 0);
        }

        public void Transaction(TransactionEvent e)
        {
            byte[] old = connection.TransactionDescriptor;
            if (e == TransactionEvent.Begin) EnvChange(8, connection.NewTransactionDescriptor(), null);
            else { EnvChange(e == TransactionEvent.Commit ? (byte)9 : (byte)10, null, old); connection.TransactionDescriptor = null; }
        }

        // ---- other tokens ----

        /// <summary>A DONE-family token; written with MORE set, which Finish clears on the last one.</summary>
        public void WriteDone(byte token, ushort status, ushort curCmd, long rowCount)
        {
            w.Write(token);
            w.Write((ushort)(status | DoneStatus.More));
            w.Write(curCmd);
            w.Write(rowCount);
            lastDoneEnd = ms.Position;
        }

        /// <summary>Ends an RPC call: RETURNSTATUS (unless it failed) and DONEPROC.</summary>
        public void EndProcedure(int? returnStatus)
        {
            if (returnStatus.HasValue) { w.Write(Token.ReturnStatus); w.Write(returnStatus.Value); }
            WriteDone(Token.DoneProc, error ? DoneStatus.Error : DoneStatus.Final, 0, 0);
            error = false;
        }

        /// <summary>RETURNVALUE for an output parameter, with the value the engine left in it.</summary>
        public void ReturnValue(int ordinal, Parameter p)
        {
            var shape = new ColumnShape(new Column { Name = p.Name, Type = p.Type, Scale = p.Value is decimal d ? d.Scale : (byte)0 });
            object value = shape.Convert(p.Value);
            w.Write(Token.ReturnValue);
            w.Write((ushort)ordinal);
            BVarChar(p.Name);
            w.Write((byte)0x01); // output parameter
            w.Write(0);          // user type
            w.Write((ushort)0x0001);
            shape.WriteTypeInfo(w);
            shape.WriteValue(w, value);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            w.Write(Token.EnvChange);
            w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write(Token.EnvChange);
            w.Write((ushort)(3 + (newValue?.Length ?? 0) + (oldValue?.Length ?? 0)));
            w.Write(type);
            BVarByte(newValue);
            BVarByte(oldValue);
        }

        /// <summary>An ERROR token (INFO for severity 10 or less) for an exception.</summary>
        public void Error(Exception e)
        {
            var se = e as SqlError ?? new SqlError(50000, e.Message);
            string message = se.Message.Length > 4000 ? se.Message.Substring(0, 4000) : se.Message;
            string server = Environment.MachineName, proc = se.Procedure ?? "";
            if (proc.Length > 128) proc = proc.Substring(0, 128);
            w.Write(se.Severity > 10 ? Token.Error : Token.Info);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * Math.Min(server.Length, 255) + 1 + 2 * proc.Length + 4));
            w.Write(se.Number);
            w.Write(se.State);
            w.Write(se.Severity);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            BVarChar(proc);
            w.Write(se.Line);
            if (se.Severity > 10) error = true;
        }

        public void LoginAck(string program, byte major, byte minor, ushort build)
        {
            w.Write(Token.LoginAck);
            w.Write((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
            w.Write((byte)0);                                  // interface: SQL_DFLT
            // TDS 7.4 is sent whatever version the client's LOGIN7 asked for, whereas SQL Server
            // answers with the version it will speak, which may be lower.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });    // TDS 7.4
            BVarChar(program);
            w.Write(new byte[] { major, minor, (byte)(build >> 8), (byte)build });
        }

        /// <summary>Makes the last DONE final (or appends a final DONE) and returns the message bytes.</summary>
        public MemoryStream Finish()
        {
            if (lastDoneEnd != ms.Position || error) WriteDone(Token.Done, error ? DoneStatus.Error : DoneStatus.Final, 0, 0);
            ms.GetBuffer()[lastDoneEnd - 12] &= unchecked((byte)~DoneStatus.More);
            return ms;
        }

        /// <summary>How one result column goes on the wire, and its values converted for it.</summary>
        sealed class ColumnShape
        {
            readonly Column column;
            readonly SqlType type;
            int maxBytes;       // variable-length types: declared length in bytes
            bool plp;           // the (max) form
            byte precision, scale;

            public ColumnShape(Column c)
            {
                column = c;
                type = c.Type;
                precision = c.Precision == 0 ? (byte)38 : Math.Min(c.Precision, (byte)38);
                scale = Math.Min(c.Scale, precision);
                plp = c.Length == -1;
                if (!plp) maxBytes = c.Length * (type == SqlType.NVarChar ? 2 : 1);
                if (maxBytes > 8000) plp = true;
            }

            static int DecimalLength(byte p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

            public object Convert(object v)
            {
                if (v == null || v is DBNull) return null;
                var inv = System.Globalization.CultureInfo.InvariantCulture;
                switch (type)
                {
                    case SqlType.Bit: return v is string t ? t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToBoolean(v, inv);
                    case SqlType.Int: return System.Convert.ToInt32(v, inv);
                    case SqlType.BigInt: return System.Convert.ToInt64(v, inv);
                    case SqlType.Float: return System.Convert.ToDouble(v, inv);
                    case SqlType.DateTime: return System.Convert.ToDateTime(v, inv);
                    case SqlType.Decimal:
                        {
                            decimal d = System.Convert.ToDecimal(v, inv);
                            d = Math.Round(d, Math.Min((int)scale, 28), MidpointRounding.AwayFromZero);
                            var scaled = Scaled(d);
                            int digits = BigInteger.Abs(scaled).ToString().Length;
                            if (digits > 38) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type numeric.");
                            if (digits > precision) precision = (byte)digits;
                            return scaled;
                        }
                    case SqlType.VarBinary:
                        {
                            var b = v as byte[] ?? throw new InvalidCastException("a " + v.GetType().Name + " value in varbinary column " + column.Name);
                            Fit(b.Length);
                            return b;
                        }
                    default:
                        {
                            string s = v as string ?? (v is bool b ? (b ? "1" : "0") : System.Convert.ToString(v, inv));
                            var bytes = (type == SqlType.NVarChar ? Encoding.Unicode : TdsReader.Codepage1252).GetBytes(s);
                            Fit(bytes.Length);
                            return bytes;
                        }
                }
            }

            void Fit(int n) { if (n > 8000) plp = true; else if (n > maxBytes) maxBytes = n; }

            BigInteger Scaled(decimal d)
            {
                int[] bits = decimal.GetBits(d);
                var m = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                m *= BigInteger.Pow(10, scale - d.Scale);
                return d < 0 ? -m : m;
            }

            public void WriteMetadata(BinaryWriter w)
            {
                w.Write(0);                 // user type
                w.Write((ushort)0x0009);    // nullable, updatable unknown
                WriteTypeInfo(w);
                string name = column.Name ?? "";
                if (name.Length > 128) name = name.Substring(0, 128);
                w.Write((byte)name.Length);
                w.Write(Encoding.Unicode.GetBytes(name));
            }

            public void WriteTypeInfo(BinaryWriter w)
            {
                switch (type)
                {
                    case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlType.Decimal: w.Write((byte)0x6A); w.Write((byte)DecimalLength(precision)); w.Write(precision); w.Write(scale); break;
                    default:
                        w.Write(type == SqlType.VarChar ? (byte)0xA7 : type == SqlType.NVarChar ? (byte)0xE7 : (byte)0xA5);
                        w.Write(plp ? (ushort)0xFFFF : (ushort)Math.Max(maxBytes, type == SqlType.NVarChar ? 2 : 1));
                        // Every character column gets this one fixed collation, whereas SQL Server
                        // sends each column's own collation.
                        if (type != SqlType.VarBinary) w.Write(Collation);
                        break;
                }
            }

            public void WriteValue(BinaryWriter w, object v)
            {
                switch (type)
                {
                    case SqlType.Bit: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); } break;
                    case SqlType.Int: if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)v); } break;
                    case SqlType.BigInt: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                    case SqlType.Float: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((double)v); } break;
                    case SqlType.DateTime:
                        if (v == null) { w.Write((byte)0); break; }
                        {
                            var t = (DateTime)v;
                            int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                            long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                            if (ticks >= 300L * 86400) { days++; ticks = 0; }
                            w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                        }
                        break;
                    case SqlType.Decimal:
                        if (v == null) { w.Write((byte)0); break; }
                        {
                            var m = (BigInteger)v;
                            int n = DecimalLength(precision);
                            var bytes = new byte[n - 1];
                            BigInteger.Abs(m).ToByteArray(isUnsigned: true).CopyTo(bytes, 0);
                            w.Write((byte)n); w.Write(m.Sign >= 0 ? (byte)1 : (byte)0); w.Write(bytes);
                        }
                        break;
                    default:
                        var b = (byte[])v;
                        if (!plp) { w.Write(b == null ? (ushort)0xFFFF : (ushort)b.Length); if (b != null) w.Write(b); }
                        else if (b == null) w.Write(ulong.MaxValue);
                        else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
                        break;
                }
            }
        }
    }
}
