using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Common;
using Common.DB;
using MySql.Data.MySqlClient;
using Xunit;
using static TestSupport;

namespace HyperWebServer.Tests
{
    // One HyperWebServer on 127.0.0.1:ServerProfile.WebServerPort for the whole run, over the
    // product database that db/schema.sql sets up (MariaDB on 127.0.0.1:3306). Run with MONO_IOMAP=all.
    public class HyperWebServerTests
    {
        private static readonly string Base = "http://127.0.0.1:" + ServerProfile.WebServerPort;
        private const string Uid = "H6TEST-0000-0000-0000-000000000001";

        static HyperWebServerTests()
        {
            new HyperWebServer().Start(new List<string> { "127.0.0.1" });
        }

        private static int Http(string method, string path, byte[] body, out byte[] reply, string metaData = null)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Base + path);
            req.Method = method;
            req.Headers.Add("NSEC-UID", Uid);
            if (metaData != null) req.Headers.Add("Meta-Data", WebUtility.UrlEncode(metaData));
            if (body != null)
            {
                using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            using (MemoryStream ms = new MemoryStream())
            {
                resp.GetResponseStream().CopyTo(ms);
                reply = ms.ToArray();
                return (int)resp.StatusCode;
            }
        }

        private static string Get(string path, out int status)
        {
            status = Http("GET", path, null, out byte[] reply);
            return Encoding.UTF8.GetString(reply);
        }

        private static int Post(string path, string body, string metaData = null)
        {
            return Http("POST", path, Encoding.UTF8.GetBytes(body), out _, metaData);
        }

        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        [Fact]
        public void Policy_RefreshThenInfoGivesEnabledPoliciesWithTheTerminalsOwnParameters()
        {
            Sql("DELETE FROM tbl_policy2 WHERE policy_id IN (9601, 9602)");
            Sql("DELETE FROM tbl_policy WHERE policy_id = 9601");
            Sql("INSERT INTO tbl_policy2 (policy_id, state, name, uids, additional) VALUES (9601, 1, 'h6on', '*', 'shared'), (9602, 0, 'h6off', '*', '')");
            Sql("INSERT INTO tbl_policy (uid, policy_id, update_date, additional) VALUES (@p0, 9601, NOW(), 'own')", Uid);

            Get("/policy/refresh", out int status);
            Assert.Equal(200, status);
            string xml = Get("/policy/info", out status);
            Assert.Equal(200, status);
            Assert.Contains("policyId=\"9601\"", xml);
            Assert.Contains("additional=\"own\"", xml);
            Assert.DoesNotContain("policyId=\"9602\"", xml);
        }

        [Fact]
        public void Config_InfoSendsTheConfigTable()
        {
            Sql("REPLACE INTO tbl_config (`section`, `key`, `value`) VALUES ('h6', 'k', 'v42')");
            string xml = Get("/config/info", out int status);
            Assert.Equal(200, status);
            Assert.Contains("<h6 k=\"v42\"", xml);
        }

        [Fact]
        public void Des_SoftsListsTheEncryptedSoftware()
        {
            Sql("REPLACE INTO tbl_des_softs (guid, sub_apps, name, crypt_suffix) VALUES ('h6-guid', 'word.exe', 'Word', '*.docx')");
            string xml = Get("/des/softs", out int status);
            Assert.Equal(200, status);
            Assert.Contains("guid=\"h6-guid\"", xml);
        }

        [Fact]
        public void Dlp_OutdocApprovalIsStoredAndReturnedToTheTerminal()
        {
            string id = Guid.NewGuid().ToString();
            string json = "{\"TransGUID\":\"" + id + "\",\"Reason\":\"h6 reason\",\"Tel\":\"1\",\"Time\":\"2026-12-14 10:00:00\","
                + "\"TransFileCtrl\":[{\"file\":\"C:\\\\a.docx\",\"id\":\"1\",\"name\":\"a.docx\",\"size\":3,\"modify_time\":\"x\"}]}";
            Assert.Equal(200, Post("/dlp/outdoc_approval", B64(json)));
            Assert.Equal(405, Http("GET", "/dlp/outdoc_approval", null, out _));
            // a refused duplicate gives its database connection back
            string open = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'nsec'";
            long before = Convert.ToInt64(Sql(open));
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(500, Post("/dlp/outdoc_approval", B64(json)));
            }
            Assert.True(Convert.ToInt64(Sql(open)) - before <= 1);

            string xml = Get("/dlp/outdoc_approval_result", out int status);
            Assert.Equal(200, status);
            Assert.Contains("ApplicationReason=\"h6 reason\"", xml);
            Sql("DELETE FROM tbl_om_approval WHERE id = @p0", id);
        }

        [Fact]
        public void Backup_KeepsMaxVersionsAndServesTheNewestForDownload()
        {
            // agents back up under the backup policy (40), whose name goes to the backup log
            Sql("DELETE FROM tbl_policy2 WHERE policy_id = 40 AND uids = @p0", Uid);
            Sql("INSERT INTO tbl_policy2 (policy_id, state, name, uids) VALUES (40, 1, 'h6backup', @p0)", Uid);
            string fid = "h6-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal(200, Post("/backup/document_wait", "<files><item id=\"" + fid + "\" src=\"C:\\d\\a.docx\" modifyTime=\"1\"/></files>"));
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_backup_wait WHERE uid = @p0 AND fileid = @p1", Uid, fid)));

            Func<int, int> upload = v => Post("/backup/document", "v" + v, string.Format(
                "<uploadfile id=\"{0}\" modifytime=\"{1}\" src=\"C:\\d\\a.docx\" url=\"\\static\\backup\\file\\{0}\\v{1}.docx\" guid=\"g{1}\" size=\"2\" max_backup_version=\"2\"/>", fid, v));
            for (int v = 1; v <= 3; v++)
            {
                Assert.Equal(200, upload(v));
                Thread.Sleep(1100); // backup_time orders the versions
                if (v == 2) // only the latest version is flagged newest, even before any is dropped
                {
                    Assert.Equal(0, Convert.ToInt32(Sql("SELECT newest_flg FROM tbl_backup WHERE uid = @p0 AND fileid = @p1 AND modify_time = '1'", Uid, fid)));
                }
            }

            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_backup_wait WHERE uid = @p0 AND fileid = @p1", Uid, fid)));
            Assert.False(File.Exists(ServerProfile.TSData + "\\static\\backup\\file\\" + fid + "\\v1.docx"));
            object id = Sql("SELECT id FROM tbl_backup WHERE uid = @p0 AND fileid = @p1 AND newest_flg = 1", Uid, fid);
            Assert.Equal("v3", Get("/download/backupfile?id=" + id, out int status));
            Assert.Equal(200, status);
            Get("/download/backupfile?id=0", out status);
            Assert.Equal(400, status);
        }

        [Fact]
        public void Download_FileServesOnlyFilesUnderTSData()
        {
            Directory.CreateDirectory(Path.Combine(ServerProfile.TSData, "static", "h6"));
            File.WriteAllText(Path.Combine(ServerProfile.TSData, "static", "h6", "a b.txt"), "hello");
            Assert.Equal("hello", Get("/download/file/static/h6/a%20b.txt", out int status));
            Assert.Equal(200, status);
            Get("/download/file/static/h6/none.txt", out status);
            Assert.Equal(404, status);

            object id = Sql("INSERT INTO tbl_record_screenvideo (uid, file, custompath, time) VALUES (@p0, 'a b.txt', @p1, NOW()); SELECT LAST_INSERT_ID();",
                Uid, Path.Combine(ServerProfile.TSData, "static", "h6", "a b.txt"));
            Assert.Equal("hello", Get("/download/screenvideo?id=" + id, out status));
            Assert.Equal(200, status);
        }

        [Fact]
        public void GlobalStat_CountsTodaysMonitorPosts()
        {
            string hour = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            Sql("INSERT INTO tbl_event_counter (`date`, `key`, `value`) VALUES (@p0, 'MonitorPosts', 2) ON DUPLICATE KEY UPDATE value = value + 2", hour);
            string json = Get("/global/stat", out int status);
            Assert.Equal(200, status);
            Assert.Contains("\"MonitorPosts\":", json);
        }

        [Fact]
        public void Others_AppIconIsCachedForUpload()
        {
            Sql("DELETE FROM tbl_app_icon WHERE sha256 = 'h6sha'");
            Assert.Equal(200, Post("/others/appicon", "<IconSet><item sha256=\"h6sha\" icon16_base64=\"AAA=\" icon32_base64=\"\"/></IconSet>"));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT upload FROM tbl_app_icon WHERE sha256 = 'h6sha'")));
            Assert.Equal(500, Post("/others/appicon", "not xml"));
        }

        [Fact]
        public void Assets_CrackSoftwareNoLongerReportedIsMarkedGone()
        {
            Sql("DELETE FROM tbl_om_assets_cracksoftware WHERE uid = @p0", Uid);
            Assert.Equal(200, Post("/assets/crack_software", "<CrackSoftware><item Sha256=\"s1\" Name=\"A\"/><item Sha256=\"s2\" Name=\"B\"/></CrackSoftware>"));
            Assert.Equal(200, Post("/assets/crack_software", "<CrackSoftware><item Sha256=\"s2\" Name=\"B\"/></CrackSoftware>"));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT state FROM tbl_om_assets_cracksoftware WHERE uid = @p0 AND sha256 = 's1'", Uid)));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT state FROM tbl_om_assets_cracksoftware WHERE uid = @p0 AND sha256 = 's2'", Uid)));
        }

        [Fact]
        public void Internal_LogFromTheConsoleIsSaved()
        {
            string msg = "h6 " + Guid.NewGuid();
            Assert.Equal(200, Post("/internal/log", B64("<internal><item group=\"\" type=\"3\" uid=\"" + Uid + "\" message=\"" + msg + "\" time=\"2026-12-14 10:00:00\" additional=\"\"/></internal>")));
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT type FROM tbl_internal_log WHERE message = @p0", msg)));
        }

        [Fact]
        public void Record_UploadedWebRecordsAreStoredAndCounted()
        {
            string title = "h6 " + Guid.NewGuid();
            string hour = DateTime.Now.ToString("yyyy-MM-dd HH:00:00");
            long before = Convert.ToInt64(Sql("SELECT IFNULL(SUM(value), 0) FROM tbl_event_counter WHERE `date` = @p0 AND `key` = 'Web'", hour));
            string data = B64("{\"Title\":\"" + title + "\",\"Url\":\"http://a/b\",\"Domain\":\"a\",\"Time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"}");
            Assert.Equal(200, Post("/record/upload", "[{\"type\":0,\"time\":\"1\",\"data\":\"" + data + "\"},{\"type\":0,\"time\":\"2\",\"data\":\"???\"}]"));

            object uid = null;
            for (int i = 0; i < 50 && uid == null; i++)
            {
                Thread.Sleep(200);
                uid = Sql("SELECT uid FROM tbl_webrecord WHERE title = @p0", title);
            }
            Assert.Equal(Uid, uid);
            Thread.Sleep(500);
            Assert.Equal(before + 1, Convert.ToInt64(Sql("SELECT IFNULL(SUM(value), 0) FROM tbl_event_counter WHERE `date` = @p0 AND `key` = 'Web'", hour)));
        }
    }
}
