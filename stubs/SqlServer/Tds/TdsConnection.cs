// Stand-in for Microsoft SQL Server (not the real server): one client connection. Answers PRELOGIN
// and LOGIN7, then serves SQL batches, RPC calls (sp_executesql and stored procedures), transaction
// manager requests and attentions by driving the connection's engine session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn.Tds
{
    sealed class TdsConnection
    {
        static int lastSpid = 50;
        static long lastTransaction;
        static readonly string[] ProcIds = { null, "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute",
            "sp_cursorprepexec", "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose",
            "sp_executesql", "sp_prepare", "sp_execute", "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

        readonly TcpClient client;
        readonly IEngine engine;
        readonly PacketStream packets;
        readonly HashSet<string> savepoints = new HashSet<string>();
        ISession session;

        /// <summary>The 8-byte descriptor of the open transaction (sent in ENVCHANGE), or null.</summary>
        public byte[] TransactionDescriptor;

        public byte[] NewTransactionDescriptor() =>
            TransactionDescriptor = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));

        public TdsConnection(TcpClient client, IEngine engine)
        {
            this.client = client;
            this.engine = engine;
            packets = new PacketStream(client.GetStream(), (ushort)Interlocked.Increment(ref lastSpid));
        }

        public void Run()
        {
            try
            {
                if (!PreLogin() || !Login()) return;
                for (TdsMessage m; (m = packets.Read()) != null;) Handle(m);
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection dropped: " + e); }
            finally
            {
                try { session?.Dispose(); } catch (Exception e) { Console.Error.WriteLine("closing session: " + e.Message); }
                client.Dispose();
            }
        }

        void Send(Response r)
        {
            var ms = r.Finish();
            packets.Write(PacketType.Response, ms.GetBuffer(), (int)ms.Length);
        }

        bool PreLogin()
        {
            var m = packets.Read();
            if (m == null || m.Type != PacketType.PreLogin) return false;
            // Encryption is always refused (ENCRYPT_NOT_SUP), so a client that requires it cannot
            // connect, whereas SQL Server can negotiate TLS.
            byte[] answer =
            {
                0x00, 0, 26, 0, 6,      // VERSION
                0x01, 0, 32, 0, 1,      // ENCRYPTION
                0x02, 0, 33, 0, 1,      // INSTOPT
                0x03, 0, 34, 0, 0,      // THREADID (empty from a server)
                0x04, 0, 34, 0, 1,      // MARS
                0xFF,
                12, 0, 0x07, 0xD0, 0, 0, // 12.0.2000.0
                0x02,                    // ENCRYPT_NOT_SUP
                0x00,                    // instance name matched
                0x00,                    // MARS off
            };
            packets.Write(PacketType.Response, answer, answer.Length);
            return true;
        }

        bool Login()
        {
            var m = packets.Read();
            if (m == null || m.Type != PacketType.Login7) return false;
            var d = m.Data;
            var response = new Response(this);
            int requested = BitConverter.ToInt32(d, 8);
            int size = requested < 512 ? 4096 : Math.Min(requested, 32767);
            int dbOffset = BitConverter.ToUInt16(d, 68), dbChars = BitConverter.ToUInt16(d, 70);
            string database = dbChars == 0 ? "master" : Encoding.Unicode.GetString(d, dbOffset, Math.Min(dbChars, 128) * 2);
            try
            {
                // Only integrated (SSPI) logins are refused; the user name and password are never
                // checked, whereas SQL Server verifies them and also accepts Windows logins.
                if ((d[25] & 0x80) != 0) throw new SqlError(18456, "Login failed: this stand-in for SQL Server accepts SQL logins only.") { Severity = 14 };
                session = engine.Open();
            }
            catch (Exception e)
            {
                response.Error(e);
                Send(response);
                return false;
            }
            // The database named in LOGIN7 is only echoed back and never checked, unlike SQL
            // Server, which fails the login for a database it cannot open.
            response.EnvChange(1, database, "master");
            response.EnvChange(7, Response.Collation, null);
            response.EnvChange(4, size.ToString(), packets.PacketSize.ToString());
            response.LoginAck("Microsoft SQL Server", 12, 0, 2000);
            Send(response);
            packets.PacketSize = size;
            return true;
        }

        void Handle(TdsMessage m)
        {
            var response = new Response(this);
            // An attention never cancels any work here, unlike SQL Server, which stops the request
            // that is running.
            if (m.Type == PacketType.Attention)
            {
                // Requests are answered in full before the next is read, so an attention always comes after its answer.
                response.WriteDone(Token.Done, DoneStatus.Attention, 0, 0);
                Send(response);
                return;
            }
            try
            {
                if ((m.Status & 0x18) != 0) // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
                {
                    TransactionDescriptor = null;
                    savepoints.Clear();
                    session.Reset();
                    response.EnvChange(18, (byte[])null, null);
                }
                var r = new TdsReader(m.Data);
                switch (m.Type)
                {
                    case PacketType.SqlBatch:
                        r.SkipAllHeaders();
                        session.ExecuteBatch(r.Ucs2((m.Data.Length - r.Pos) / 2), Array.Empty<Parameter>(), response);
                        break;
                    case PacketType.Rpc: Rpc(r, response); break;
                    case PacketType.TransactionManager: TransactionManager(r, response); break;
                    default: throw new SqlError(50000, $"TDS packet type 0x{m.Type:X2} is not supported by this stand-in for SQL Server.");
                }
            }
            catch (Exception e) { response.Error(e); }
            Send(response);
        }

        void Rpc(TdsReader r, Response response)
        {
            r.SkipAllHeaders();
            response.InProc = true;
            while (!r.AtEnd)
            {
                int? status = null;
                bool parsed = false;
                var parameters = new List<Parameter>();
                try
                {
                    int nameLength = r.U16();
                    string name = nameLength != 0xFFFF ? r.Ucs2(nameLength) : ProcName(r.U16());
                    r.U16(); // option flags
                    while (!r.AtEnd && r.Peek() is not (0x80 or 0xFE or 0xFF))
                    {
                        var p = r.ReadParameter();
                        if (!r.LastWasDefault) parameters.Add(p);
                    }
                    if (!r.AtEnd) r.U8(); // separator before the next RPC
                    parsed = true;
                    foreach (var p in parameters)
                        if (p.Name.Length > 0 && p.Name[0] != '@') p.Name = "@" + p.Name;
                    string bare = name.StartsWith("sys.", StringComparison.OrdinalIgnoreCase) ? name.Substring(4) : name;
                    status = bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)
                        ? ExecuteSql(parameters, response)
                        : session.ExecuteProcedure(name, parameters, response);
                    for (int i = 0; i < parameters.Count; i++)
                        if (parameters[i].Output) response.ReturnValue(i, parameters[i]);
                }
                catch (Exception e) { status = null; response.Error(e); }
                response.EndProcedure(status);
                if (!parsed) return;
            }
        }

        static string ProcName(int id) =>
            id > 0 && id < ProcIds.Length ? ProcIds[id] : "procedure id " + id;

        /// <summary>sp_executesql: @stmt, @params (the declaration, used only for names the client left out), then the values.</summary>
        int ExecuteSql(List<Parameter> parameters, Response response)
        {
            if (parameters.Count == 0 || !(parameters[0].Value is string statement))
                throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            var declared = parameters.Count > 1 && parameters[1].Value is string decl
                ? Regex.Matches(decl, @"@[\w@#$]+").Select(x => x.Value).ToList() : new List<string>();
            var values = parameters.Skip(2).ToList();
            for (int i = 0; i < values.Count; i++)
                if (string.IsNullOrEmpty(values[i].Name)) values[i].Name = i < declared.Count ? declared[i] : "@P" + (i + 1);
            session.ExecuteBatch(statement, values, response);
            return 0;
        }

        void TransactionManager(TdsReader r, Response response)
        {
            r.SkipAllHeaders();
            int request = r.U16();
            switch (request)
            {
                case 5: // TM_BEGIN_XACT: isolation level, name
                    r.U8();
                    r.BVarByteText();
                    Begin(response);
                    break;
                case 7: // TM_COMMIT_XACT / TM_ROLLBACK_XACT: name, flags (1 = begin a new transaction: isolation level, name)
                case 8:
                    {
                        string name = r.BVarByteText();
                        int flags = r.AtEnd ? 0 : r.U8();
                        if (request == 8 && savepoints.Contains(name))
                        {
                            session.ExecuteBatch("ROLLBACK TRANSACTION " + Quote(name), Array.Empty<Parameter>(), response);
                            break;
                        }
                        if (!session.InTransaction)
                            throw request == 7
                                ? new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.")
                                : new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                        savepoints.Clear();
                        if (request == 7) session.Commit(); else session.Rollback();
                        response.Transaction(request == 7 ? TransactionEvent.Commit : TransactionEvent.Rollback);
                        if ((flags & 1) != 0) { r.U8(); r.BVarByteText(); Begin(response); }
                        break;
                    }
                case 9: // TM_SAVE_XACT: name
                    {
                        string name = r.BVarByteText();
                        session.ExecuteBatch("SAVE TRANSACTION " + Quote(name), Array.Empty<Parameter>(), response);
                        savepoints.Add(name);
                        break;
                    }
                default:
                    throw new SqlError(8509, $"Transaction manager request {request} (distributed transactions) is not supported by this stand-in for SQL Server.");
            }
        }

        void Begin(Response response)
        {
            session.Begin();
            response.Transaction(TransactionEvent.Begin);
        }

        static string Quote(string name) => "[" + name.Replace("]", "]]") + "]";
    }
}
