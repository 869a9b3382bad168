using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Common.DB;
using FileBackupServer.RequestHandler;
using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.Service.Alert;
using HyperServer.Service.Monitor32;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using HyperServer.Service.Record;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using HyperServer.TCPServer;
using HyperServer.TCPServer.RequestHandler.Organization;
using HyperServer.UDPServer.HeartBeat;
using MySql.Data.MySqlClient;
using NSEC.Util;
using RequestHandler1.RequestHandler.DES.Model;
using ServerCore;
using ServerCore.PO;
using Xunit;
using static TestSupport;

namespace HyperServer.Tests
{
    // Runs against the product database that db/schema.sql sets up (MariaDB on 127.0.0.1:3306).
    public partial class HyperServerTests
    {
        private static string NewUid()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }

        private static RequestInfo Request(string uid, string body)
        {
            return new RequestInfo { uid = uid, body = body == null ? null : new MemoryStream(Encoding.UTF8.GetBytes(body)) };
        }

        private static string HBEX(string uid)
        {
            return Base64Ex.Base64EncodeExUTF8(string.Format(
                "<HBEX CMD=\"1\" Type=\"1\" RType=\"3\" CType=\"0\" WID=\"w1\" UID=\"{0}\" IP=\"10.1.2.3\">" +
                "<Info send=\"100\" recv=\"200\" sport=\"5555\" uport=\"5556\" age=\"1\"/></HBEX>", uid));
        }

        [Fact]
        public void Heartbeat_BringsTheAgentOnline_AndAnswersWithItsMasks()
        {
            string uid = NewUid();
            string reply = HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40000));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Base64Ex.Base64DecodeExUTF8(reply));
            XmlElement info = (XmlElement)doc.SelectSingleNode("/HBEX[@CMD='3']/Info");
            Assert.Equal("0", info.GetAttribute("NM"));
            ClientSession session = ClientSessionPool.GetInstance().GetSession(uid);
            Assert.Equal(1, session.activeStatus);
            Assert.Equal(5556, session.userPort);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT status FROM tbl_client_session WHERE uid = @p0", uid)));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_internal_onlinelog WHERE uid = @p0 AND type = 1", uid)));
        }

        [Fact]
        public void AckNotifyMask_ClearsOnlyTheAckedBit_AndStoresTheMask()
        {
            string uid = NewUid();
            HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40001));
            ClientSession session = ClientSessionPool.GetInstance().GetSession(uid);
            session.SetMark((1 << 0) | (1 << 9));

            ClientSessionPool.GetInstance().ACKNotifyMask(uid, 9);
            Assert.Equal(1, session.GetMark());
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT mark FROM tbl_client_session WHERE uid = @p0", uid)));

            // the next heartbeat keeps the mask that is still pending
            string reply = HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40001));
            Assert.Contains("NM=\"1\"", Base64Ex.Base64DecodeExUTF8(reply));
        }

        [Fact]
        public void DeletedOnlineTerminal_StaysUntilItGoesOffline_ThenIsCleaned()
        {
            string uid = NewUid();
            Assert.True(TerminalDao.InsertComputer(new Terminal { pcName = "pc", ip = "10.0.0.9" }, uid));
            TerminalPool.GetInstance().Refresh();
            HeartBeat.Handle(HBEX(uid), new IPEndPoint(IPAddress.Loopback, 40002));

            ResponseInfo res = TerminalHandler.DeleteTerminal_New(Request("", "<terminal uid=\"" + uid + "\"/>"));
            Assert.Equal(TSError.TS_ERROR_SUCCESS, res.error);
            Terminal t = TerminalPool.GetInstance().GetComputer(uid);
            Assert.True(t.IsDeleting());
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT mark FROM tbl_computer WHERE uid = @p0", uid)));

            TerminalCleaner.GetInstance().Clean();
            Assert.NotNull(TerminalPool.GetInstance().GetComputer(uid));

            ClientSessionPool.GetInstance().MarkOffline(DateTime.Now + ClientSessionPool.OFFLINE_TIMEOUT + TimeSpan.FromSeconds(1));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT status FROM tbl_client_session WHERE uid = @p0", uid)));
            TerminalCleaner.GetInstance().Clean();
            Assert.Null(TerminalPool.GetInstance().GetComputer(uid));
            Assert.Null(ClientSessionPool.GetInstance().GetSession(uid));
        }

        [Fact]
        public void AgentAlert_IsStored_AndTheUnreadCountFollowsReadAndDelete()
        {
            AlertService alerts = AlertService.GetInstance();
            alerts.RefreshUnreadAlarmCount();
            int before = alerts.GetUnreadAlertCount();
            string uid = NewUid();
            string data = Convert.ToBase64String(Encoding.UTF8.GetBytes("<Info procName=\"evil.exe\"/>"));
            string body = "<Alerts><a time=\"2026-01-02 03:04:05\" type=\"1\" level=\"4\" data=\"" + data + "\"/>" +
                          "<a time=\"2026-01-02 03:04:06\" type=\"1\" level=\"4\" data=\"" + data + "\"/></Alerts>";

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(38, uid, body).error);
            Assert.Equal(before + 2, alerts.GetUnreadAlertCount());
            Assert.Equal("此用户运行了违规进程：evil.exe", Sql("SELECT message FROM tbl_alert WHERE uid = @p0 LIMIT 1", uid));
            Assert.EndsWith("evil.exe", alerts.PopLatestAlert().message);

            string id = Sql("SELECT MIN(id) FROM tbl_alert WHERE uid = @p0", uid).ToString();
            XmlDocument unread = Xml(Send(39, "", "<MarkReaded all=\"False\"><item id=\"" + id + "\"/></MarkReaded>"));
            Assert.Equal((before + 1).ToString(), unread.SelectSingleNode("/UnReaded/@count").Value);

            string id2 = Sql("SELECT MAX(id) FROM tbl_alert WHERE uid = @p0", uid).ToString();
            Send(43, "", "<DeleteAlerts all=\"False\"><item id=\"" + id + "\"/><item id=\"" + id2 + "\"/></DeleteAlerts>");
            Assert.Equal(before, alerts.GetUnreadAlertCount());
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_alert WHERE uid = @p0", uid)));
        }

        [Fact]
        public void LicenceCheck_RefusesAForgedLicence_AndWithdrawsTheSeats()
        {
            string uid = NewUid();
            TerminalDao.InsertComputer(new Terminal(), uid);
            TerminalDao.UpdateMark(uid, (1 << AuthService.BIT_NISAUTH) | (1 << AuthService.BIT_DESAUTH) | 4);
            TerminalPool.GetInstance().Refresh();

            string forged = Base64Ex.Base64EncodeExUTF8(
                "<license nis=\"100\" des=\"100\" deskey=\"K\" expire=\"2099-01-01\" key=\"k\" sign=\"AAAA\"/>");
            Assert.False(Monitor2.GetInstance().ProbeMonitor2(forged));
            Assert.False(Monitor3.GetInstance().ProbeMonitor3(forged, "<register key=\"k\"/>"));

            Assert.False(AuthService.GetInstance().AuthCheckNow());
            Assert.False(HyperServerProfile.ActivationState.DESAuth);
            Assert.Equal("", Monitor1.ProbeMonitor1());
            Assert.Equal(4, Convert.ToInt32(Sql("SELECT mark FROM tbl_computer WHERE uid = @p0", uid)));
            // the console's licence release (cmd 109) is refused
            Assert.Equal(NSTPError.TS_ERROR_ACCESSDENIED, Send(109, "", Base64Ex.Base64EncodeExUTF8("<req version=\"3\"/>")).error);
        }

        [Fact]
        public void Files_UploadOutsideTSDataIsRefused_ASoftwareListReachesTheDatabase_AndBackupsWait()
        {
            Assert.False(NSTP.TSUploadFileFromBuffer(new byte[1], "\\..\\..\\evil.txt", null));

            string uid = NewUid();
            string list = "<softinfo><s name=\"Editor\" version=\"1.0\" publisher=\"P\"/><s name=\"Game\" version=\"2\"/></softinfo>";
            string uri = "\\data\\softinfo\\" + uid + ".xml";
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(11, uid, list, "", uri).error);
            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_om_installed_software WHERE uid = @p0", uid)));

            // plain, and encoded from UpdatePatch's cached copy
            Assert.Equal(list, Encoding.UTF8.GetString(NSTP.TSDownloadFileToBuffer(uri, null)));
            Assert.Equal(list, Encoding.UTF8.GetString(NSTP.TSDownloadFileToBuffer(uri, new NSTP_PARA { encode = true })));
            Assert.Null(NSTP.TSDownloadFileToBuffer("\\nothing.bin", null));

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(104, uid, "<root><f id=\"F1\" src=\"C:\\d\\a.docx\" modifyTime=\"2026-01-02 03:04:05\"/></root>").error);
            Assert.Equal("C:\\d\\a.docx", Sql("SELECT src FROM tbl_backup_wait WHERE uid = @p0 AND fileid = 'F1'", uid));
        }

        [Fact]
        public void RecordFile_PowerEventsAndDevicesAreStored_AndTheFileRemoved()
        {
            string uid = NewUid();
            string dir = Path.Combine(Path.GetTempPath(), "record", uid);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "r1.xml");
            File.WriteAllText(file, "<Records><PowerEvents><e id=\"1\" time=\"2026-01-02 03:04:05\"/><e id=\"2\" time=\"2026-01-02 04:04:05\"/>" +
                                    "<e time=\"bad\"/></PowerEvents><usbinfo><d class=\"3\" description=\"Disk\" hwID=\"H1\"/></usbinfo></Records>");

            RecordsHandlerService.Handle(file);
            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_system_powerlog WHERE uid = @p0", uid)));
            Assert.Equal("Disk", Sql("SELECT description FROM tbl_system_device WHERE uid = @p0", uid));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void DecryptionApproval_PassesWhenEnoughAllow_AndIsRefusedWhenTooFewCanStill()
        {
            string id = NewUid();
            ApprovalLink link = new ApprovalLink { index = 1, type = 1, person = 2 };
            foreach (string p in new[] { "A", "B", "C" })
            {
                link.processor.Add(p);
                link.approval_result.Add(new ApprovalResult { processor = p });
            }
            string xml = ProcessApprovalModel.ConvertObjToXml(new List<ApprovalLink> { link }).InnerXml;
            Sql("INSERT INTO tbl_des_deapp (id, uid, state, approval_process) VALUES (@p0, 'u', 2, @p1)", id, xml);

            ProcessApprovalModel.HandleDecryptionApplication(id, 1, new ApprovalResult { processor = "A", result = 0 });
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT state FROM tbl_des_deapp WHERE id = @p0", id)));
            ProcessApprovalModel.HandleDecryptionApplication(id, 1, new ApprovalResult { processor = "B", result = 0 });
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT state FROM tbl_des_deapp WHERE id = @p0", id)));

            Sql("UPDATE tbl_des_deapp SET state = 2, approval_process = @p1 WHERE id = @p0", id, xml);
            ProcessApprovalModel.HandleDecryptionApplication(id, 1, new ApprovalResult { processor = "A", result = 1 });
            ProcessApprovalModel.HandleDecryptionApplication(id, 1, new ApprovalResult { processor = "C", result = 1 });
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT state FROM tbl_des_deapp WHERE id = @p0", id)));
        }

        [Fact]
        public void ReportedWorkTimes_AreSummedOverDaysInTheBasicReport()
        {
            string uid = NewUid();
            foreach (string date in new[] { "2026-01-01", "2026-01-02" })
            {
                string body = "<BasicStat date=\"" + date + "\"><Time><t type=\"RunningTime\" time=\"100\"/><t type=\"IMTime\" time=\"7\"/></Time></BasicStat>";
                Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(75, uid, body).error);
            }
            XmlDocument doc = Xml(Send(34, "", "<basicreport uids=\"" + uid + "\" dates=\"2026-01-01;2026-01-02;2026-01-03\"/>"));
            Assert.Equal("200", doc.SelectSingleNode("/WorkStat/OS/@Run").Value);
            Assert.Equal("14", doc.SelectSingleNode("/WorkStat/OS/@IM").Value);
        }

        private static void Hello(Socket s, short cmd, string uid)
        {
            byte[] id = Encoding.UTF8.GetBytes(uid);
            s.Send(BitConverter.GetBytes(cmd));
            s.Send(BitConverter.GetBytes((ushort)id.Length));
            s.Send(id);
        }

        private static byte[] Receive(Socket s, int len)
        {
            byte[] buf = new byte[len];
            for (int read = 0; read < len;)
            {
                read += s.Receive(buf, read, len - read, SocketFlags.None);
            }
            return buf;
        }

        [Fact]
        public void TransitServer_PairsConsoleWithWaitingAgent_AndRelaysBytes()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            RealtimeTransitServer.Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            RealtimeTransitServer.GetInstance().Start();
            try
            {
                using (TcpClient agent = new TcpClient("127.0.0.1", RealtimeTransitServer.Port))
                using (TcpClient console = new TcpClient("127.0.0.1", RealtimeTransitServer.Port))
                {
                    agent.ReceiveTimeout = console.ReceiveTimeout = 5000;
                    Hello(agent.Client, NSEC.Common.Command.CMD_FORWARD_AGENTUID, "U1-S1");
                    Assert.Equal(NSEC.Common.Command.CMD_FORWARD_INITWAIT, BitConverter.ToInt16(Receive(agent.Client, 2), 0));
                    Hello(console.Client, NSEC.Common.Command.CMD_FORWARD_ACONSOLEUID, "U1-S1");
                    Assert.Equal(NSEC.Common.Command.CMD_FORWARD_SUCCESS, BitConverter.ToInt16(Receive(console.Client, 2), 0));
                    Assert.Equal(NSEC.Common.Command.CMD_FORWARD_SUCCESS, BitConverter.ToInt16(Receive(agent.Client, 2), 0));

                    console.Client.Send(Encoding.ASCII.GetBytes("ping"));
                    Assert.Equal("ping", Encoding.ASCII.GetString(Receive(agent.Client, 4)));
                    agent.Client.Send(Encoding.ASCII.GetBytes("pong"));
                    Assert.Equal("pong", Encoding.ASCII.GetString(Receive(console.Client, 4)));
                }
            }
            finally
            {
                RealtimeTransitServer.GetInstance().Shutdown();
            }
        }

        [Fact]
        public void BackupServer_KeepsThreeVersionsByDefault_AndServesOnlyItsFolder()
        {
            Assert.Equal(3, FileBackupCount.GetInstance().GetCount(NewUid()));
            Assert.Equal(TSError.TS_ERROR_ACCESSDENIED, FileBackupHandler.FileDownloadHandler(new RequestInfo { uri = "\\static\\config\\NSec.nKey" }).error);
            Assert.Equal(TSError.TS_ERROR_FILENOTFOUND, FileBackupHandler.FileDownloadHandler(new RequestInfo { uri = "\\backup\\file\\none" }).error);
        }
    }
}
