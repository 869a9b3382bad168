using System;
using System.Linq;
using System.Xml;
using System.Net;
using HyperServer.Service.Net;
using HyperServer.UDPServer.HeartBeat;
using NSEC.Util;
using ServerCore;
using Xunit;
using static TestSupport;

namespace HyperServer.Tests
{
    // Statistics, traffic and record files, as the agents send them, up to the tables the console's
    // reports read (the WHERE of "today" is theirs).
    public partial class HyperServerTests
    {
        private const string Today = " AND DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)";

        [Fact]
        public void WorkTimes_OfReportAndHeartbeat_FillTheDaysRow_WithoutLoweringOne()
        {
            string uid = NewUid();
            string body = "<BasicStat type=\"1\"><Time><t type=\"RunningTime\" time=\"3600\"/><t type=\"ActiveTime\" time=\"3000\"/>" +
                          "<t type=\"TerminalIdle\" time=\"500\"/><t type=\"ActiveSessionIdleTime\" time=\"600\"/>" +
                          "<t type=\"IMTime\" time=\"120\"/><t type=\"WebTime\" time=\"200\"/></Time></BasicStat>";
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(75, uid, body).error);
            // a later heartbeat carries only run, idle, IM and web time
            HeartBeat.Handle(Base64Ex.Base64EncodeExUTF8(string.Format(
                "<HBEX CMD=\"2\" Type=\"1\" RType=\"3\" UID=\"{0}\" IP=\"10.1.2.3\"><Info send=\"0\" recv=\"0\"/>" +
                "<More><Stat Running=\"3700\" Idle=\"650\" IM=\"110\" Web=\"210\"/></More></HBEX>", uid)), new IPEndPoint(IPAddress.Loopback, 40010));

            Assert.Equal("3700,500,120,210,3000,650", Sql("SELECT CONCAT_WS(',', SUM(os_run), SUM(os_idle), SUM(im), SUM(web), SUM(user_active), " +
                                                       "SUM(user_idle)) FROM tbl_stat_basic WHERE uid = @p0" + Today, uid));
            // the server's own report (cmd 34) keeps the same times
            XmlDocument report = Xml(Send(34, "", "<basicreport uids=\"" + uid + "\" dates=\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"/>"));
            Assert.Equal("3700,650,120,210", string.Join(",", new[] { "Run", "Idle", "IM", "Web" }.Select(a => report.SelectSingleNode("/WorkStat/OS/@" + a).Value)));
        }

        [Fact]
        public void HeartbeatTraffic_IsAddedUpIntoTheDaysRow()
        {
            string uid = NewUid();
            for (int i = 0; i < 2; i++)
            {
                HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40011));
            }
            TrafficStat.GetInstance().Flush();
            HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40011));
            TrafficStat.GetInstance().Flush();

            Assert.Equal("1,300,600", Sql("SELECT CONCAT_WS(',', COUNT(*), SUM(up), SUM(down)) FROM tbl_stat_traffic WHERE uid = @p0" + Today, uid));
        }

        [Fact]
        public void UploadedRecordFile_IdentityAssetsCaptureAndIMRecords_ReachTheirTables()
        {
            string uid = NewUid();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string records = "<Records uid=\"" + uid + "\">" +
                "<IVEvents><e time=\"" + now + "\" name=\"alice\" result=\"1\"/></IVEvents>" +
                "<AssetsChanged><e type=\"18\" pre=\"Editor 1\" current=\"Editor 2\" time=\"" + now + "\" eventflg=\"2\"/></AssetsChanged>" +
                "<CaptureRecords><e date=\"" + now + "\" file=\"cap\\1.jpg\"/></CaptureRecords>" +
                "<IMRecords><e time=\"" + now + "\" ownaccount=\"a\" message=\"hi\"/><e time=\"" + now + "\" ownaccount=\"a\" message=\"yo\"/></IMRecords></Records>";
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(11, uid, records, "", "\\data\\record\\" + uid + "\\r1.xml").error);

            Assert.True(WaitFor(() => Sql("SELECT SUM(count) FROM tbl_stat_imcount WHERE uid = @p0" + Today, uid) is decimal, 10));
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT SUM(count) FROM tbl_stat_imcount WHERE uid = @p0" + Today, uid)));
            Assert.Equal("alice", Sql("SELECT name FROM tbl_record_identityverify WHERE uid = @p0", uid));
            Assert.Equal("Editor 2,2", Sql("SELECT CONCAT_WS(',', current, event) FROM tbl_om_assets_changed WHERE uid = @p0 AND type BETWEEN 17 AND 21", uid));
            Assert.Equal("cap\\1.jpg", Sql("SELECT file FROM tbl_capturerecord WHERE uid = @p0", uid));
        }
    }
}
