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
    }
}
