// Stand-in for Microsoft SQL Server (not the real server): the TDS packet layer. Reads a client
// message (one or more packets up to the one with the EOM status bit) and writes a response split
// into packets of the negotiated packet size.
using System.IO;

namespace SqlServerStandIn.Tds
{
    /// <summary>A whole client message: packet type, status of its first packet, payload of all packets.</summary>
    sealed class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
    }

    static class PacketType
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Response = 0x04, Attention = 0x06,
            TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
    }

    sealed class PacketStream
    {
        const byte StatusEom = 0x01, StatusIgnore = 0x02;
        readonly Stream stream;
        readonly ushort spid;
        /// <summary>Size of a whole packet, header included; set from LOGIN7.</summary>
        public int PacketSize = 4096;

        public PacketStream(Stream stream, ushort spid) { this.stream = stream; this.spid = spid; }

        /// <summary>The next message, or null when the client has closed the connection.</summary>
        public TdsMessage Read()
        {
            var header = new byte[8];
            var body = new MemoryStream();
            TdsMessage message = null;
            while (true)
            {
                if (stream.ReadAtLeast(header, 8, false) < 8) return null;
                int length = header[2] << 8 | header[3];
                if (length < 8) throw new InvalidDataException("TDS packet length " + length);
                var data = new byte[length - 8];
                if (stream.ReadAtLeast(data, data.Length, false) < data.Length) return null;
                message ??= new TdsMessage { Type = header[0], Status = header[1] };
                body.Write(data, 0, data.Length);
                if ((header[1] & StatusEom) == 0) continue;
                if ((header[1] & StatusIgnore) != 0) { body.SetLength(0); message = null; continue; }
                message.Data = body.ToArray();
                return message;
            }
        }

        public void Write(byte type, byte[] data, int length)
        {
            int room = PacketSize - 8, offset = 0;
            byte packetId = 1;
            var packet = new byte[PacketSize];
            do
            {
                int n = System.Math.Min(room, length - offset);
                bool last = offset + n == length;
                packet[0] = type;
                packet[1] = last ? StatusEom : (byte)0;
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                packet[7] = 0;
                System.Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, n + 8);
                offset += n;
            } while (offset < length);
            stream.Flush();
        }
    }
}
