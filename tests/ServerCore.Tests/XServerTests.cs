using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NSEC.Util;
using ServerCore;
using ServerCore.PO;
using Xunit;

namespace ServerCore.Tests
{
    public class XServerTests : IDisposable
    {
        private readonly XServer server = new XServer();
        private readonly int port;

        public XServerTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server.Start(port);
        }

        public void Dispose()
        {
            server.Shutdown();
        }

        private NSTPResponse Send(NSConnection con, int cmd, string body, bool encode, CompressionType comp, string uri = "")
        {
            NSTPRequest req = new NSTPRequest { cmd = cmd, uid = "u-1", uri = uri };
            if (body != null)
            {
                req.stream = new MemoryStream(Encoding.UTF8.GetBytes(body));
            }
            req.para.encode = encode;
            req.para.reqCompType = comp;
            req.para.resCompType = comp;
            return NSTP.TSSendRequest(con, req);
        }

        private NSTPResponse Send(int cmd, string body, bool encode, CompressionType comp, string uri = "")
        {
            NSConnection con = new NSConnection("127.0.0.1", port);
            try
            {
                return Send(con, cmd, body, encode, comp, uri);
            }
            finally
            {
                con.Close();
            }
        }

        [Fact]
        public void EncodedCompressedRequestReachesHandlerAndAnswerComesBack()
        {
            Handler.RegisterHandler(9001, req =>
            {
                string text = new StreamReader(req.body).ReadToEnd();
                return new ResponseInfo
                {
                    error = TSError.TS_ERROR_SUCCESS,
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(req.uid + ":" + text.ToUpper())),
                };
            });

            NSTPResponse resp = Send(9001, "<policy id=\"7\"/>", true, CompressionType.TS_COMPRESSION_BZIP2);

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, resp.error);
            Assert.Equal("u-1:<POLICY ID=\"7\"/>", Encoding.UTF8.GetString(resp.buffer));
        }

        [Fact]
        public void UnknownCommandGivesEmptyFailedAnswer()
        {
            NSTPResponse resp = Send(9002, "<x/>", false, CompressionType.TS_COMPRESSION_NONE);

            Assert.Equal(NSTPError.TS_ERROR_UNHANDLE, resp.error);
            Assert.Null(resp.buffer);
        }

        [Fact]
        public void HandlerExceptionIsAnsweredAndConnectionServesNextRequest()
        {
            Handler.RegisterHandler(9003, req => { throw new InvalidOperationException("no such uid"); });
            Handler.RegisterHandler(9004, req => new ResponseInfo { error = TSError.TS_ERROR_SUCCESS, stream = new MemoryStream(new byte[] { 1, 2 }) });
            NSConnection con = new NSConnection("127.0.0.1", port);

            NSTPResponse failed = Send(con, 9003, "<x/>", true, CompressionType.TS_COMPRESSION_GZIP);
            NSTPResponse next = Send(con, 9004, null, true, CompressionType.TS_COMPRESSION_ZIP);
            con.Close();

            Assert.Equal(NSTPError.TS_ERROR_EXCEPTION, failed.error);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, next.error);
            Assert.Equal(new byte[] { 1, 2 }, next.buffer);
        }

        [Fact]
        public void FirstEncodedDownloadReturnsTheFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "app"));
            File.WriteAllText(Path.Combine(dir, "app", "update.xml"), "<update ver=\"2\"/>");
            ServerConfig.TSData = dir;

            NSTPResponse first = Send(10, null, true, CompressionType.TS_COMPRESSION_NONE, "\\app\\update.xml");
            NSTPResponse outside = Send(10, null, true, CompressionType.TS_COMPRESSION_NONE, "\\..\\" + Path.GetFileName(dir) + "x\\a");
            Directory.Delete(dir, true);

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, first.error);
            Assert.Equal("<update ver=\"2\"/>", Encoding.UTF8.GetString(first.buffer));
            Assert.Equal(NSTPError.TS_ERROR_ACCESSDENIED, outside.error);
        }
    }
}
