using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using NSEC.Util;
using Xunit;

namespace NSEC.Util.Tests
{
    public class NSTPTests
    {
        // A one-shot peer on a free loopback port: reads one NSTP request, hands header and raw body
        // to the test, and writes back the 512-byte header and body the test gives.
        private static Task<XmlElement> Serve(TcpListener listener, Func<XmlElement, byte[], byte[]> answer)
        {
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream s = client.GetStream();
                    byte[] header = ReadExactly(s, 512);
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Base64Ex.Base64DecodeExUTF8(Encoding.UTF8.GetString(header)));
                    XmlElement req = doc.DocumentElement;
                    byte[] body = ReadExactly(s, int.Parse(req.GetAttribute("len")));
                    byte[] reply = answer(req, body);
                    s.Write(reply, 0, reply.Length);
                    return req;
                }
            });
        }

        private static byte[] ReadExactly(Stream s, int len)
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

        private static byte[] Xor(byte[] data)
        {
            byte[] r = new byte[data.Length];
            for (int i = 0; i < data.Length; i++) r[i] = (byte)(data[i] ^ 135);
            return r;
        }

        private static byte[] Frame(int error, CompressionType comp, byte[] body)
        {
            string xml = string.Format("<response error=\"{0}\" len=\"{1}\" resComp=\"{2}\"/>", error, body.Length, (int)comp);
            byte[] header = new byte[512];
            byte[] b64 = Encoding.UTF8.GetBytes(Base64Ex.Base64EncodeExUTF8(xml));
            Array.Copy(b64, header, b64.Length);
            MemoryStream ms = new MemoryStream();
            ms.Write(header, 0, header.Length);
            ms.Write(body, 0, body.Length);
            return ms.ToArray();
        }

        [Fact]
        public void EncodedCompressedRequestIsFramedAndAnswerDecoded()
        {
            CompressionType comp = CompressionType.TS_COMPRESSION_GZIP;
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            byte[] sent = Encoding.UTF8.GetBytes("<terminals mask=\"1\"><terminal uid=\"u1\"/></terminals>");
            byte[] received = null;
            Task<XmlElement> peer = Serve(listener, (req, body) =>
            {
                received = CompressionHelper.DeCompress(comp, Xor(body));
                return Frame(0, comp, Xor(CompressionHelper.Compress(comp, Encoding.UTF8.GetBytes("answer"))));
            });
            NSConnection con = new NSConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            NSTPRequest request = new NSTPRequest { cmd = 15, uri = "\\x", stream = new MemoryStream(sent) };
            request.para.encode = true;
            request.para.reqCompType = comp;
            request.para.resCompType = comp;
            NSTPResponse response = NSTP.TSSendRequest(con, request);
            con.Close();
            XmlElement header = peer.Result;
            listener.Stop();

            Assert.Equal("15", header.GetAttribute("cmd"));
            Assert.Equal("ffffffff", header.GetAttribute("uid"));
            Assert.Equal("1", header.GetAttribute("encode"));
            Assert.Equal(((int)comp).ToString(), header.GetAttribute("reqComp"));
            Assert.Equal(sent, received);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, response.error);
            Assert.Equal("answer", Encoding.UTF8.GetString(response.buffer));
        }

        [Fact]
        public void ErrorInAnswerHeaderReachesCaller()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<XmlElement> peer = Serve(listener, (req, body) => Frame(NSTPError.TS_ERROR_FILENOTFOUND, 0, new byte[0]));
            NSConnection con = new NSConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            NSTPResponse response = NSTP.TSSendRequest(con, new NSTPRequest { cmd = 10, uri = "\\missing" });
            con.Close();
            peer.Wait();
            listener.Stop();

            Assert.Equal(NSTPError.TS_ERROR_FILENOTFOUND, response.error);
            Assert.Null(response.buffer);
        }

        [Fact]
        public void AnswerHeaderArrivingInTwoSegmentsIsReadWhole()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task peer = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream s = client.GetStream();
                    ReadExactly(s, 512);
                    byte[] reply = Frame(0, 0, Encoding.UTF8.GetBytes("answer"));
                    s.Write(reply, 0, 100);
                    s.Flush();
                    System.Threading.Thread.Sleep(300);
                    s.Write(reply, 100, reply.Length - 100);
                }
            });
            NSConnection con = new NSConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            NSTPResponse response = NSTP.TSSendRequest(con, new NSTPRequest { cmd = 10, uri = "\\x" });
            con.Close();
            peer.Wait();
            listener.Stop();

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, response.error);
            Assert.Equal("answer", Encoding.UTF8.GetString(response.buffer));
        }
    }
}
