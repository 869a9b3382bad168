using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using NSEC.Util;

internal static partial class TestSupport
{
    public static bool Listening(int port)
    {
        try
        {
            using (TcpClient c = new TcpClient())
            {
                c.Connect("127.0.0.1", port);
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public static bool WaitFor(Func<bool> done, int seconds)
    {
        for (int i = 0; i < seconds * 2; i++)
        {
            if (done())
            {
                return true;
            }
            Thread.Sleep(500);
        }
        return done();
    }

    public static byte[] Read(Stream s, int len)
    {
        byte[] buf = new byte[len];
        for (int n = 0; n < len;)
        {
            int r = s.Read(buf, n, len - n);
            if (r == 0) throw new EndOfStreamException();
            n += r;
        }
        return buf;
    }

    // A one-shot NSTP peer standing in for HyperServer: takes one request, answers success and
    // hands back its cmd and (XOR-decoded) body.
    public static Task<string[]> FakeServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NSTP.IP = "127.0.0.1";
        NSTP.PORT = ((IPEndPoint)listener.LocalEndpoint).Port;
        return Task.Run(() =>
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream s = client.GetStream();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Base64Ex.Base64DecodeExUTF8(Encoding.UTF8.GetString(Read(s, 512))));
                byte[] body = Read(s, int.Parse(doc.DocumentElement.GetAttribute("len")));
                byte[] header = new byte[512];
                byte[] reply = Encoding.UTF8.GetBytes(Base64Ex.Base64EncodeExUTF8("<response error=\"0\" len=\"0\" resComp=\"0\"/>"));
                Array.Copy(reply, header, reply.Length);
                s.Write(header, 0, header.Length);
                listener.Stop();
                return new[] { doc.DocumentElement.GetAttribute("cmd"), Encoding.UTF8.GetString(body.Select(b => (byte)(b ^ 0x87)).ToArray()) };
            }
        });
    }
}
