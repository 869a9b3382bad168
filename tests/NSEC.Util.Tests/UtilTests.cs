using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using NSEC.Util;
using Xunit;

namespace NSEC.Util.Tests
{
    public class UtilTests
    {
        [Fact]
        public void LoggerAppendsToFileBesideExe()
        {
            string mark = Guid.NewGuid().ToString();
            Logger.Log(LOG_LEVEL.WARN, "UtilTests", mark);
            Logger.Log(LOG_LEVEL.ERROR, new InvalidOperationException("boom"), mark);

            string text = File.ReadAllText(Logger.LogFile);
            Assert.Contains("UtilTests: " + mark, text);
            Assert.Contains(mark + ": System.InvalidOperationException: boom", text);
        }

        [Fact]
        public void Crc32IsTheStandardChecksum()
        {
            Assert.Equal("CBF43926", CRC32.GetCRC32("123456789"));
        }

        [Fact]
        public void HttpErrorStatusIsReturnedNotThrown()
        {
            HttpListener listener = new HttpListener();
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
            });

            ResponseItem resp = new HttpHelper().Request(new RequestItem { URL = string.Format("http://127.0.0.1:{0}/policy/refresh", port) });
            listener.Stop();

            Assert.Equal(HttpStatusCode.NotFound, resp.StatusCode);
        }
    }
}
