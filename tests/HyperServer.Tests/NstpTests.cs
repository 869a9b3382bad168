using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using HyperServer.Dao;
using HyperServer.PO;
using NSEC.Util;
using ServerCore;
using Xunit;
using static TestSupport;

namespace HyperServer.Tests
{
    // Each job through a real XServer carrying HyperServer's handler table (Init, plus 001's), as
    // the NSTP client of the console and agents reaches it.
    public partial class HyperServerTests
    {
        private static int port;

        private static NSTPResponse Send(int cmd, string uid, string body, string session = "", string uri = "")
        {
            lock (typeof(HyperServerTests))
            {
                if (port == 0)
                {
                    Init.RegisterHandler();
                    global::FileBackupServer.FileBackupServer.GetInstance();
                    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    int p = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                    new XServer().Start(p);
                    NSTP.IP = "127.0.0.1";
                    NSTP.PORT = port = p;
                }
            }
            return NSTP.TSSendRequest(new NSTPRequest
            {
                cmd = cmd, uid = uid, session = session, uri = uri, para = { encode = true },
                stream = body == null ? null : new MemoryStream(Encoding.UTF8.GetBytes(body))
            });
        }

        private static XmlDocument Xml(NSTPResponse res)
        {
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, res.error);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(res.buffer));
            return doc;
        }

        private static string NewAdmin(string password, int super)
        {
            string name = "a" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (MD5 md5 = MD5.Create())
            {
                Sql("INSERT INTO tbl_admin (id, name, password, super_admin) VALUES (@p0, @p1, @p2, @p3)", NewUid(), name,
                    string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2"))), super);
            }
            return name;
        }

        private static NSTPResponse Logon(string name, string password)
        {
            return Send(NSEC.Common.Command.CMD_TS_M_LOGON, "", "<adminTokenDto><adminName>" + name + "</adminName><password>" + password + "</password></adminTokenDto>");
        }

        [Fact]
        public void Logon_RefusesAWrongPassword_AndItsSessionOpensTheTerminalList()
        {
            string name = NewAdmin("Pw-1", 1);
            Assert.Equal(NSTPError.TS_ERROR_ACCESSDENIED, Logon(name, "pw-1").error);

            // the rights the console stored for this admin come back with the token
            Send(11, "", "<token name=\"" + name + "\"><system on=\"1\"/></token>", "", "\\static\\data\\token\\" + name + ".token");
            XmlDocument token = Xml(Logon(name, "Pw-1"));
            Assert.Equal("1", token.SelectSingleNode("/adminTokenDto/superAdmin").InnerText);
            Assert.Equal("1", token.SelectSingleNode("/adminTokenDto/token/system/@on").Value);
            Assert.Equal(Sql("SELECT id FROM tbl_admin WHERE name = @p0", name), token.SelectSingleNode("/adminTokenDto/ID").InnerText);

            string uid = NewUid();
            TerminalDao.InsertComputer(new Terminal { pcName = "pc-" + uid }, uid);
            Assert.Equal(NSTPError.TS_ERROR_ACCESSDENIED, Send(59, "", null, "no-session").error);
            XmlDocument list = Xml(Send(59, "", null, token.SelectSingleNode("/adminTokenDto/SessionID").InnerText));
            Assert.NotNull(list.SelectSingleNode("/OrganizationInfo/Terminals/item[@uid='" + uid + "']"));
        }

        [Fact]
        public void Terminal_ReportsItself_IsMovedToADept_AndFindsItsRecord()
        {
            string uid = NewUid();
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(5, uid, "<computerDto cpu=\"i7\" pc_name=\"PC1\" ram=\"8G\" os_name=\"Win10\" agent_version=\"3.1\" ip=\"10.0.0.5\"/>").error);
            Assert.Equal("PC1", Sql("SELECT pc_name FROM tbl_computer WHERE uid = @p0", uid));

            string move = "<Dept deptId=\"D-42\"><user uid=\"" + uid + "\"/></Dept>";
            Assert.Equal(NSTPError.TS_ERROR_ACCESSDENIED, Send(84, "", move).error);
            string session = Xml(Logon(NewAdmin("Pw-4", 1), "Pw-4")).SelectSingleNode("/adminTokenDto/SessionID").InnerText;
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(84, "", move, session).error);
            Assert.Equal("D-42", Sql("SELECT dept FROM tbl_computer WHERE uid = @p0", uid));

            XmlDocument dto = Xml(Send(6, uid, null));
            Assert.Equal("Win10", dto.SelectSingleNode("/computerDto/SysInfo/@os").Value);

            // the packed report nests the element form of computerDto
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(110, uid, "<TerminalInfo><BasicInfo><computerDto><pcName>" + Base64Ex.Base64EncodeExUTF8("PC2") +
                "</pcName><osName>Win11</osName></computerDto></BasicInfo></TerminalInfo>").error);
            Assert.Equal("PC2", Sql("SELECT pc_name FROM tbl_computer WHERE uid = @p0", uid));

            // an account missing from one report is flagged invalid, and valid again once reported
            string accounts = "<computerDto cpu=\"i7\" pc_name=\"PC2\"><WindowsAccounts><a sid=\"S-1\" name=\"u1\"/>{0}</WindowsAccounts></computerDto>";
            foreach (string both in new[] { "<a sid=\"S-2\" name=\"u2\"/>", "", "<a sid=\"S-2\" name=\"u2\"/>" })
            {
                Send(5, uid, string.Format(accounts, both));
                Assert.Equal(both == "" ? 0 : 1, Convert.ToInt32(Sql("SELECT valid FROM tbl_om_accounts WHERE uid = @p0 AND sid = 'S-2'", uid)));
            }
        }

        [Fact]
        public void ConsoleNotify_RefreshesPolicies_AndTheAgentGetsItsOwn()
        {
            string uid = NewUid();
            int id = 700000 + new Random().Next(99999);
            Sql("INSERT INTO tbl_policy2 (policy_id, state, update_date, uids, additional, common_para) VALUES (@p0, 1, NOW(), @p1, 'ADD', '')", id, uid + ";");

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(15, "", "<terminals mask=\"1\"><terminal uid=\"" + uid + "\" mask=\"1\"/></terminals>").error);
            XmlDocument policies = Xml(Send(4, uid, null));
            Assert.Equal("ADD", policies.SelectSingleNode("/policyDtoes/Policy[@policyId='" + id + "']/@additional").Value);
            Assert.Null(Xml(Send(4, NewUid(), null)).SelectSingleNode("//Policy[@policyId='" + id + "']"));
        }

        [Fact]
        public void OSReports_AppLogsAreStored_AndTheAppBanListIsServed()
        {
            string uid = NewUid();
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(56, uid, "<APPLogs><l time=\"2026-01-02 03:04:05\" pid=\"42\" sha256=\"AB\" file=\"C:\\a.exe\" " +
                "start_time=\"2026-01-02 03:00:00\" exit_time=\"2026-01-02 03:04:00\"/></APPLogs>").error);
            Assert.Equal(42, Convert.ToInt32(Sql("SELECT pid FROM tbl_app_log WHERE uid = @p0", uid)));

            Sql("INSERT INTO tbl_appban (uid, appban, livetime) VALUES (@p0, '<ban/>', '8-18')", uid);
            Assert.Equal("<ban/>", Xml(Send(8, uid, null)).SelectSingleNode("/appBanDto/@xml").Value);
            Assert.Equal(NSTPError.TS_ERROR_EXCEPTION, Send(8, NewUid(), null).error);
        }

        [Fact]
        public void Net_ConnectionsAreStored_AndTheWebBanListIsServed()
        {
            string uid = NewUid();
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(85, uid, "<NetState><n image=\"qq.exe\" pid=\"7\" protocol=\"TCP\" local=\"1.1.1.1:1\" remote=\"2.2.2.2:2\" state=\"5\"/>" +
                "<n image=\"bad\" pid=\"x\"/></NetState>").error);
            Assert.Equal("qq.exe", Sql("SELECT image FROM tbl_net_globalstate WHERE uid = @p0", uid));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_net_globalstate WHERE uid = @p0", uid)));

            Sql("INSERT INTO tbl_webbanlist (uid, classname, keywords, livetime, blackorwhite) VALUES (@p0, 'game', 'kw', '0-24', 1)", uid);
            Assert.Equal("kw", Xml(Send(7, uid, null)).SelectSingleNode("/webBanListDto/keywords").InnerText);
        }

        [Fact]
        public void NAC_DevicesAndTerminalsAreStored()
        {
            string uid = NewUid();
            string ip = "10.9." + new Random().Next(255) + "." + new Random().Next(255);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(94, uid, "<devices><d id=\"" + uid + "\" name=\"sw\" mac=\"AA\" ip=\"10.0.0.1\"/></devices>").error);
            Assert.Equal(uid, Sql("SELECT uid FROM tbl_nac_device WHERE id = @p0", uid));
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(95, uid, "<devices><d ip=\"" + ip + "\" mac=\"BB\" name=\"t1\" activity_time=\"2026-01-02 03:04:05\"/></devices>").error);
            Assert.Equal("BB", Sql("SELECT mac FROM tbl_nac_terminal WHERE ip = @p0", ip));
        }

        [Fact]
        public void DecryptionApplications_AreListedToTheirProcessor_WhoseDecisionIsStored()
        {
            string name = NewAdmin("Pw-2", 0);
            XmlDocument token = Xml(Logon(name, "Pw-2"));
            string admin = token.SelectSingleNode("/adminTokenDto/ID").InnerText;
            string app = NewUid();
            Sql("INSERT INTO tbl_des_deapp (id, uid, application_reason, application_time, file_count, state, approval_process) VALUES (@p0, 'u', 'why', NOW(), 1, 2, @p1)",
                app, "<approval_process><link rand=\"1\" name=\"L\" result=\"2\" type=\"0\" person=\"1\" processor=\"" + admin + ";\">" +
                     "<result processor=\"" + admin + "\" result=\"2\" reason=\"\"/></link></approval_process>");

            string session = token.SelectSingleNode("/adminTokenDto/SessionID").InnerText;
            XmlDocument apps = Xml(Send(64, "", "<DeApp state=\"2\"/>", session));
            Assert.Equal("why", apps.SelectSingleNode("/DeApps/DeApp[@guid='" + app + "']/@reason").Value);
            Assert.Null(Xml(Send(64, "", "<DeApp state=\"2\"/>", "no-session")).SelectSingleNode("//DeApp[@guid='" + app + "']"));

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(67, "", "<process guid=\"" + app + "\" rank=\"1\" processor=\"" + admin + "\" result=\"1\" reason=\"ok\"/>", session).error);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT state FROM tbl_des_deapp WHERE id = @p0", app)));
        }

        [Fact]
        public void DeployedDistributionTasks_AreDeletedWithTheirProgress()
        {
            string guid = NewUid();
            Sql("INSERT INTO tbl_om_distribution (guid, name) VALUES (@p0, 'patch')", guid);
            Sql("INSERT INTO tbl_om_distribution_process (guid, uid, state) VALUES (@p0, 'u1', 1)", guid);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(74, "", "<tasks><item guid=\"" + guid + "\"/></tasks>").error);
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_om_distribution_process WHERE guid = @p0", guid)));
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_om_distribution WHERE guid = @p0", guid)));
        }
    }
}
