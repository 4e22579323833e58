// Stand-in for Microsoft SQL Server (not the real server): listens on 127.0.0.1, speaks TDS 7.4 to
// System.Data.SqlClient (Tds/) and hands the T-SQL to the engine over a SQLite file (Engine/).
// Usage: SqlServer <port> <data file>   or   SqlServer --port N --data FILE
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using SqlServerStandIn.Tds;

int port = -1;
string dataFile = null;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port" && i + 1 < args.Length) port = int.TryParse(args[++i], out int n) ? n : -2;
    else if (args[i] == "--data" && i + 1 < args.Length) dataFile = args[++i];
    else if (port < 0 && int.TryParse(args[i], out int p)) port = p;
    else if (dataFile == null) dataFile = args[i];
    else port = -2;
}
if (port < 0 || port > 65535 || dataFile == null)
{
    Console.Error.WriteLine("usage: SqlServer <port> <data file>   (or --port N --data FILE)");
    return 2;
}

var engine = new SqlServerStandIn.Engine.SqlEngine(dataFile);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
using var onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; listener.Stop(); });
Console.CancelKeyPress += (_, e) => { e.Cancel = true; listener.Stop(); };
Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
Console.Out.Flush();

while (true)
{
    TcpClient client;
    try { client = listener.AcceptTcpClient(); }
    catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException) { break; }
    client.NoDelay = true;
    new Thread(new TdsConnection(client, engine).Run) { IsBackground = true }.Start();
}
return 0;
