using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Backup.Dao;
using NSEC.Core.Models.DLP.Dao;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using NSEC.Core2.ReportForm;
using NSEC.Core2.Views.DLPSetting;
using NSEC.Core2.Views.DocSecurity;
using NSEC.Core2.Views.PolicySetting;
using NSEC.Core2.Views.ReportForm;
using NSEC.Core4.View.Operation;
using NSEC.ReportTemplate.Clipboard;
using NSEC.ReportTemplate.Fileoper;
using NSEC.ReportTemplate.Leaktrack;
using NSEC.ReportTemplate.Print;
using Xunit;
using static TestSupport;

namespace NSEC.Core2.Tests
{
    // Runs against the product database that db/schema.sql sets up (MariaDB on 127.0.0.1:3306).
    public class NSECCore2Tests
    {
        private const string Uid1 = "H7TEST-0000-0000-0000-000000000001";
        private const string Uid2 = "H7TEST-0000-0000-0000-000000000002";

        // Two terminals, Uid1 in department H7D1 and Uid2 in H7D2, in the database and in the console's pool.
        private static void Terminals()
        {
            Sql("REPLACE INTO tbl_dept (id, dept_name) VALUES ('H7D1', 'Dept one'), ('H7D2', 'Dept two')");
            Sql("REPLACE INTO tbl_computer (uid, ip, user_name, dept) VALUES (@p0, '10.0.0.1', 'alice', 'H7D1'), (@p1, '10.0.0.2', 'bob', 'H7D2')", Uid1, Uid2);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<OrganizationInfo><Organizations><item ID='H7D1' Name='Dept one'/><item ID='H7D2' Name='Dept two'/></Organizations><Terminals>" +
                        "<item uid='" + Uid1 + "' ip='10.0.0.1' name='alice' parent_id='H7D1'/><item uid='" + Uid2 + "' ip='10.0.0.2' name='bob' parent_id='H7D2'/></Terminals></OrganizationInfo>");
            TerminalPool.GetInstance().Load(doc);
            AppProfile.Token = new NSEC.Core.Models.Logon.AdminToken { SuperAdmin = true };
        }

        [Fact]
        public void MonthlyPrintReportSumsTheMonthsRows()
        {
            Terminals();
            Sql("DELETE FROM tbl_print WHERE uid = @p0", Uid1);
            Sql("INSERT INTO tbl_print (uid, date, page) VALUES (@p0, '1999-07-03 10:00:00', 3), (@p0, '1999-07-20 11:00:00', 4), (@p0, '1999-08-01 09:00:00', 9)", Uid1);

            pUser user = PrintStatReport.GetPrintMonthReport("1999-07").Single(u => u.uid == Uid1);
            Assert.Equal(2, user.amount);
            Assert.Equal(7m, user.page);
            Assert.Equal("Dept one", user.deptname);
            Assert.Equal("alice", user.username);
            Assert.Equal("10.0.0.1", user.ip);
        }

        [Fact]
        public void MonthlyFileOperationCountKeepsToTheMonth()
        {
            Terminals();
            Sql("DELETE FROM tbl_fileoper WHERE uid = @p0", Uid1);
            Sql("INSERT INTO tbl_fileoper (uid, date, size) VALUES (@p0, '1999-07-03 10:00:00', 100), (@p0, '1999-08-01 09:00:00', 100)", Uid1);

            Assert.Equal(1, FileoperStatReport.GetFileOperMonthReport("1999-07").Single(u => u.uid == Uid1).amount);
        }

        [Fact]
        public void MonthlyReportsKeepAUidWithoutATerminalRow()
        {
            const string orphan = "H7TEST-0000-0000-0000-000000000009";
            Terminals();
            Sql("DELETE FROM tbl_computer WHERE uid = @p0", orphan);
            Sql("DELETE FROM tbl_fileoper WHERE uid = @p0", orphan);
            Sql("DELETE FROM tbl_print WHERE uid = @p0", orphan);
            Sql("DELETE FROM tbl_clipboard WHERE uid = @p0", orphan);
            Sql("INSERT INTO tbl_fileoper (uid, date, size) VALUES (@p0, '1998-05-03 10:00:00', 100)", orphan);
            Sql("INSERT INTO tbl_print (uid, date, page) VALUES (@p0, '1998-05-03 10:00:00', 2)", orphan);
            Sql("INSERT INTO tbl_clipboard (uid, time) VALUES (@p0, '1998-05-03 10:00:00')", orphan);
            try
            {
                fUser user = FileoperStatReport.GetFileOperMonthReport("1998-05").Single(u => u.uid == orphan);
                Assert.Equal(1, user.amount);
                Assert.Equal("", user.deptname);
                Assert.Equal("", PrintStatReport.GetPrintMonthReport("1998-05").Single(u => u.uid == orphan).username);
                Assert.Equal("", ClipBoardStatReport.GetClipBoardMonthReport("1998-05").Single(u => u.uid == orphan).ip);
            }
            finally
            {
                Sql("DELETE FROM tbl_fileoper WHERE uid = @p0", orphan);
                Sql("DELETE FROM tbl_print WHERE uid = @p0", orphan);
                Sql("DELETE FROM tbl_clipboard WHERE uid = @p0", orphan);
            }
        }

        [Fact]
        public void QuarterlySizesRoundTheDepartmentTotalNotEachUser()
        {
            const string uid3 = "H7TEST-0000-0000-0000-000000000003";
            Terminals();
            Sql("REPLACE INTO tbl_computer (uid, ip, user_name, dept) VALUES (@p0, '10.0.0.3', 'carol', 'H7D1')", uid3);
            Sql("DELETE FROM tbl_fileoper WHERE uid IN (@p0, @p1)", Uid1, uid3);
            Sql("DELETE FROM tbl_leaktrack WHERE uid IN (@p0, @p1)", Uid1, uid3);
            // Two users of Dept one with 4 MB each in the first quarter of 1998: 8 MB is 0.01 GB.
            Sql("INSERT INTO tbl_fileoper (uid, date, size) VALUES (@p0, '1998-02-03 10:00:00', 4194304), (@p1, '1998-02-04 10:00:00', 4194304)", Uid1, uid3);
            Sql("INSERT INTO tbl_leaktrack (uid, date, size) VALUES (@p0, '1998-02-03 10:00:00', 4194304), (@p1, '1998-02-04 10:00:00', 4194304)", Uid1, uid3);
            List<string> months = Enumerable.Range(1, 12).Select(m => "1998-" + m.ToString("00")).ToList();
            string first = FileoperStatReport.GetQuarterList()[0];

            Assert.Equal(0.01m, FileoperStatReport.GetFileOperQuarterlyReport(months).Single(d => d.deptname == "Dept one" && d.quarter == first).size);
            Assert.Equal(0.01m, LeaktrackStatReport.GetleaktrackQuarterlyReport(months).Single(d => d.deptname == "Dept one" && d.quarter == first).size);
        }

        [Fact]
        public void PrintStatisticsOverACustomRange()
        {
            Terminals();
            Sql("DELETE FROM tbl_print WHERE uid IN (@p0, @p1)", Uid1, Uid2);
            Sql("INSERT INTO tbl_print (uid, date, page) VALUES (@p0, '2001-03-03 10:00:00', 3), (@p0, '2001-03-04 10:00:00', 4), (@p1, '2001-03-05 10:00:00', 1), (@p1, '2001-04-05 10:00:00', 1)", Uid1, Uid2);

            OperBackgroundPara para = new OperBackgroundPara { Date = 5, Timestart = "2001-03-01 00:00:00", Timeend = "2001-03-31 23:59:59", Uids = new List<string> { Uid1, Uid2 } };
            List<Printinfo> infos = Printinfo.GetPrintInfos(5, para);
            Printinfo alice = infos.Single(i => i.Uid == Uid1);
            Assert.Equal(2, infos.Count);
            Assert.Equal(7, alice.Page);
            Assert.Equal(66.7, alice.Rate);
        }

        [Fact]
        public void LeakReportKeepsEachDayOfATerminalApart()
        {
            Terminals();
            Sql("DELETE FROM tbl_report_leaktrack WHERE uid = @p0", Uid1);
            Sql("INSERT INTO tbl_report_leaktrack (uid, date, `key`, 1level_count) VALUES (@p0, '2001-05-03', 'p_web', 2), (@p0, '2001-05-04', 'p_web', 3), (@p0, '2001-05-04', 'p_im', 1)", Uid1);

            OperBackgroundPara para = new OperBackgroundPara { Date = 5, Timestart = "2001-05-01 00:00:00", Timeend = "2001-05-31 23:59:59", Uids = new List<string> { Uid1 } };
            Assert.Equal(new[] { "2001-05-03 2 0", "2001-05-04 3 1" }, LeaktrackReportData.infos(para)
                .Select(i => i.date.ToString("yyyy-MM-dd") + " " + i.webcount + " " + i.imcount).OrderBy(s => s).ToArray());
        }

        // A terminal counts as online or offline by its last event up to the end of the range.
        [Fact]
        public void OnlineReportTakesTheLastEventsState()
        {
            Terminals();
            Sql("DELETE FROM tbl_internal_onlinelog WHERE uid IN (@p0, @p1)", Uid1, Uid2);
            Sql("INSERT INTO tbl_internal_onlinelog (uid, type, time) VALUES (@p0, 1, '2001-06-02 08:00:00'), (@p0, 0, '2001-06-02 12:00:00'), (@p0, 1, '2001-06-03 08:00:00'), " +
                "(@p1, 1, '2001-06-02 08:00:00'), (@p1, 0, '2001-06-02 18:00:00')", Uid1, Uid2);

            Func<string, string[]> names = state => UserOnlineData.getReport(new SearchMessage(state, "2001-06-01 00:00:00", "2001-06-30 23:59:59"))
                .Select(r => r.userName).Where(n => n == "alice" || n == "bob").ToArray();
            Assert.Equal(new[] { "alice" }, names("1"));
            Assert.Equal(new[] { "bob" }, names("0"));
        }

        // The five highest versions are compared part by part; a version that is not all numbers is listed with the others.
        [Fact]
        public void VersionReportKeepsTheFiveHighestVersions()
        {
            string[] versions = { "3.0.12", "3.1.0", "3.1.1", "3.1.2", "3.1.3", "3.1.4", "3.x" };
            string items = string.Concat(versions.Select((v, i) => "<item uid='H7VER-" + i + "' name='u" + i + "' additional='" +
                Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("<DetailInfo RTS='" + v + "'/>")) + "'/>"));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<OrganizationInfo><Organizations/><Terminals>" + items + "</Terminals></OrganizationInfo>");
            TerminalPool.GetInstance().Load(doc);

            Dictionary<string, string> labels = NSEC.Core2.Views.Operations.VersionData.version().ToDictionary(v => v.Rts, v => v.message);
            Assert.Equal("3.1.0", labels["3.1.0"]);
            Assert.Equal("其他", labels["3.0.12"]);
            Assert.Equal("其他", labels["3.x"]);
        }

        [Fact]
        public void DepartmentFilterLimitsAnOrdinaryAdminOnly()
        {
            Terminals();
            Sql("DELETE FROM tbl_system_device WHERE uid IN (@p0, @p1)", Uid1, Uid2);
            Sql("INSERT INTO tbl_system_device (uid, class, description, hwID) VALUES (@p0, 1, 'cd', 'hw1'), (@p1, 1, 'cd', 'hw2')", Uid1, Uid2);

            AppProfile.Token = new NSEC.Core.Models.Logon.AdminToken { SuperAdmin = false, Orgs = new List<string> { "H7D1" } };
            Assert.Equal(new[] { Uid1 }, DevReportData.infos().Select(d => d.uid).Where(u => u.StartsWith("H7TEST")).ToArray());
            AppProfile.Token.SuperAdmin = true;
            Assert.Equal(2, DevReportData.infos().Count(d => d.uid.StartsWith("H7TEST")));
        }

        [Fact]
        public void BackupPolicyRoundTrip()
        {
            BackupInfo info = new BackupInfo { size_start = 1, size_end = 1024, time_start = "08:00", time_end = "18:00", MaxVersion = 3, fullscan = 1 };
            info.pathinfo.Add(new DLPFileTypeInfo { type = "D:\\work", mark = "m", guid = "g1" });
            info.typeinfo.Add(new DLPFileTypeInfo { type = "*.doc", mark = "Word", guid = "g2" });
            info.fileinfo.Add(new DLPFileTypeInfo { type = "*.tmp", mark = "temp", guid = "g3", Appname = "winword.exe" });

            BackupInfo back = BackupData.GetData(BackupData.CreatXML(info));
            Assert.Equal(1024m, back.size_end);
            Assert.Equal("18:00", back.time_end);
            Assert.Equal("D:\\work", back.pathinfo.Single().type);
            Assert.Equal("*.doc", back.typeinfo.Single().type);
            Assert.Equal("winword.exe", back.fileinfo.Single().Appname);
        }

        [Fact]
        public void EncryptionTaskSettingsKeepTheStartTime()
        {
            DLPTypeInfo info = new DLPTypeInfo { shutdown = 1, usb = 1, ontime = 1, timestart = new DateTime(2026, 5, 4, 3, 2, 1) };
            info.FileType.Add(new DLPFileTypeInfo { type = "*.doc", mark = "Word" });

            DLPTypeInfo back = DLPTypeData.GetAllSetting(new DLPTypeInfo { additional = DLPTypeData.CreateXml(info) });
            Assert.Equal(info.timestart, back.timestart);
            Assert.Equal(1, back.ontime);
            Assert.Equal("*.doc;", back.type);
        }

        [Fact]
        public void WildcardListFailsOnAnyBadEntry()
        {
            Assert.Equal(Result.sucess, DLPTypeData.GetWildCard("*.doc;*.xls"));
            Assert.Equal(Result.error, DLPTypeData.GetWildCard("doc;*.xls"));
        }

        [Fact]
        public void IdentityPolicyRoundTrip()
        {
            IdentityAuthenticationInfo info = new IdentityAuthenticationInfo { Offline = 1, Audit_mode = 2, Sid = new List<string> { "S-1-5-21" } };
            IdentityAuthenticationInfo back = IdentityAuthenticationData.GetInfo(IdentityAuthenticationData.GetAdditional(info));
            Assert.Equal(2, back.Audit_mode);
            Assert.Equal("S-1-5-21", back.Sid.Single());
        }

        [Fact]
        public void AuditLogReachesTheDatabaseThroughTheWebServer()
        {
            new HyperWebServer.HyperWebServer().Start(new List<string> { "127.0.0.1" });
            AppProfile.ServIP = "127.0.0.1";
            AppProfile.SVPort = global::Common.ServerProfile.WebServerPort;
            DateTime when = new DateTime(2001, 5, 6, 10, 11, 12);
            Sql("DELETE FROM tbl_internal_log WHERE time = @p0", when);

            new AdminOperateLogInfo("H7-ADMIN", 3, 150, "h7 audit entry", when);
            Singleton.ExcuteTasks();

            OperBackgroundPara para = new OperBackgroundPara { Date = 4, Timestart = "2001-05-06 10:11:12", Timeend = "2001-05-06 10:11:12" };
            List<InternalLogData> logs = null;
            for (int i = 0; i < 50 && (logs == null || logs.Count == 0); i++)
            {
                Thread.Sleep(100);
                logs = InternalLog.InternalLogResult(para, 0);
            }
            InternalLogData log = Assert.Single(logs);
            Assert.Equal("h7 audit entry", log.Message);
            Assert.Equal("3", log.group);
        }
    }
}
