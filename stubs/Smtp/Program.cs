// Stand-in for the shop's mail server (not a real one): listens on 127.0.0.1, speaks enough SMTP for
// System.Net.Mail.SmtpClient (EHLO/HELO, MAIL, RCPT, DATA, RSET, NOOP, QUIT) and writes each message it
// accepts, as received, to <folder>/<n>.eml. It asks for no authentication and relays nothing.
// Usage: Smtp <port> <folder>
using System.Net;
using System.Net.Sockets;
using System.Text;

if (args.Length != 2 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: Smtp <port> <folder>");
    return 2;
}
string folder = Path.GetFullPath(args[1]);
Directory.CreateDirectory(folder);
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("listening on 127.0.0.1:" + port + ", writing to " + folder);
int count = Directory.GetFiles(folder, "*.eml").Length;
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    using (client)
    using (NetworkStream stream = client.GetStream())
    using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
    using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
    {
        writer.WriteLine("220 localhost SMTP stand-in");
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            string command = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
            if (command == "EHLO")
                writer.WriteLine("250 localhost");
            else if (command == "HELO" || command == "MAIL" || command == "RCPT" || command == "RSET" || command == "NOOP")
                writer.WriteLine("250 OK");
            else if (command == "DATA")
            {
                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                StringBuilder message = new StringBuilder();
                while ((line = reader.ReadLine()) != null && line != ".")
                    message.Append(line.StartsWith('.') ? line.Substring(1) : line).Append("\r\n");
                string file = Path.Combine(folder, Interlocked.Increment(ref count) + ".eml");
                File.WriteAllText(file + ".part", message.ToString());
                File.Move(file + ".part", file);
                writer.WriteLine("250 OK queued as " + Path.GetFileName(file));
            }
            else if (command == "QUIT")
            {
                writer.WriteLine("221 Bye");
                return;
            }
            else
                writer.WriteLine("502 Command not implemented");
        }
    }
}
