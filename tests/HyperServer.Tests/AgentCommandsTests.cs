using System;
using System.Xml;
using NSEC.Util;
using Xunit;
using static TestSupport;

namespace HyperServer.Tests
{
    // The agents' DLP and operations commands, sent over NSTP as an agent sends them.
    public partial class HyperServerTests
    {
        [Fact]
        public void DLP_AnAgentsDecryptionApplication_ReachesTheApprovalList_AndItsBackupIsKnown()
        {
            string uid = NewUid();
            string app = NewUid();
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(60, uid, "<DeApp guid=\"" + app + "\" reason=\"need it\" time=\"2026-01-02 03:04:05\" count=\"1\">" +
                "<item id=\"F1\" file=\"C:\\d\\a.docx\" size=\"42\"/></DeApp>").error);
            string session = Xml(Logon(NewAdmin("Pw-3", 1), "Pw-3")).SelectSingleNode("/adminTokenDto/SessionID").InnerText;
            Assert.Equal("need it", Xml(Send(64, "", "<DeApp state=\"2\"/>", session)).SelectSingleNode("/DeApps/DeApp[@guid='" + app + "']/@reason").Value);
            Assert.Equal("C:\\d\\a.docx", Xml(Send(61, uid, null)).SelectSingleNode("/DeApps/DeApp[@guid='" + app + "'][@state='2']/item[@id='F1']/@file").Value);

            string file = "<DESBackupFile uri=\"\\backup\\" + app + "\" raw_path=\"C:\\d\\a.docx\" creation=\"1\" last_write=\"2\" last_access=\"3\" size=\"42\"/>";
            Assert.Equal("0", Xml(Send(63, uid, file)).DocumentElement.GetAttribute("exist"));
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(62, uid, file).error);
            Assert.Equal("1", Xml(Send(63, uid, file)).DocumentElement.GetAttribute("exist"));
        }

        [Fact]
        public void Operations_AnAgentsDistributionWUTicketAndUninstallReports_ReachTheirTables()
        {
            string uid = NewUid();
            string task = NewUid();
            Sql("INSERT INTO tbl_om_distribution (guid, name, uids, date) VALUES (@p0, 'setup', @p1, NOW())", task, uid + ";");
            Assert.NotNull(Xml(Send(72, uid, null)).SelectSingleNode("/tasks/item[@guid='" + task + "'][@name='setup']"));
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(73, uid, "<tasks><item guid=\"" + task + "\" source=\"ffffff\" begin_time=\"2026-01-02 03:04:05\" " +
                "end_time=\"2026-01-02 03:05:00\" state=\"2\"/></tasks>").error);
            Assert.Null(Xml(Send(72, uid, null)).SelectSingleNode("/tasks/item[@guid='" + task + "']"));
            // the times come back in the form the agent sends them
            XmlElement state = (XmlElement)Xml(Send(77, uid, "<task guid=\"" + task + "\"/>")).SelectSingleNode("/tasks/item[@uid='" + uid + "']");
            Assert.Equal("2", state.GetAttribute("state"));
            Assert.Equal("2026-01-02 03:04:05", state.GetAttribute("begin_time"));

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(78, uid, "<patches><item KBID=\"5001\" VFlags=\"1\" OS=\"Win10\" installed=\"0\" Name=\"KB5001\" " +
                "Warnlevel=\"2\" Exclusive=\"0\"/></patches>").error);
            Assert.Equal("KB5001", Sql("SELECT name FROM tbl_om_patch WHERE uid = @p0 AND KBid = '5001'", uid));

            string ticket = NewUid();
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(87, uid, "<TicketInfo id=\"" + ticket + "\" type=\"1\" title=\"no net\" content=\"c\" tel=\"1\" " +
                "time=\"2026-01-02 03:04:05\" state=\"0\"/>").error);
            Assert.Equal("no net", Xml(Send(88, uid, null)).SelectSingleNode("/tickets/item[@id='" + ticket + "']/@title").Value);

            Sql("INSERT INTO tbl_om_uninstall_software (uid, checksum, name, state) VALUES (@p0, 'C1', 'app', 0), (@p0, 'C2', 'tool', 0)", uid);
            Sql("INSERT INTO tbl_om_installed_software (uid, checksum, name) VALUES (@p0, 'C2', 'tool')", uid);
            Assert.Equal(2, Xml(Send(102, uid, null)).SelectNodes("/softwares/item").Count);
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(103, uid, "<softwares><item checksum=\"C1\" state=\"1\"/><item checksum=\"C2\" state=\"2\"/></softwares>").error);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT state FROM tbl_om_uninstall_software WHERE uid = @p0 AND checksum = 'C1'", uid)));
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_om_uninstall_software WHERE uid = @p0 AND checksum = 'C2'", uid)));
            Assert.Equal(0L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_om_installed_software WHERE uid = @p0", uid)));
        }
    }
}
