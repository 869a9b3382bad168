using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using HyperServer.Dao;
using HyperServer.PO;
using HyperServer.Service.Monitor32;
using HyperServer.Service.Organization;
using NSEC.Util;
using Xunit;
using static TestSupport;

namespace HyperServer.Tests
{
    public partial class HyperServerTests
    {
        // A request whose header carries additionalLen, sent as an agent writes it: header, the
        // additional data, then the body. Gives the answer's error.
        private static int SendWithAdditional(int cmd, string uid, string uri, string additional, string body)
        {
            Send(NSEC.Common.Command.CMD_TS_MC_SERVTIME, "", null);
            byte[] add = Encoding.UTF8.GetBytes(additional);
            byte[] data = Encoding.UTF8.GetBytes(body);
            XmlElement e = new XmlDocument().CreateElement("request");
            e.SetAttribute("cmd", cmd.ToString());
            e.SetAttribute("len", data.Length.ToString());
            e.SetAttribute("uri", uri);
            e.SetAttribute("uid", uid);
            e.SetAttribute("additionalLen", add.Length.ToString());
            byte[] header = new byte[512];
            byte[] text = Encoding.UTF8.GetBytes(Base64Ex.Base64EncodeExUTF8(e.OuterXml));
            Array.Copy(text, header, text.Length);
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream s = client.GetStream();
                s.ReadTimeout = 10000;
                s.Write(header, 0, header.Length);
                s.Write(add, 0, add.Length);
                s.Write(data, 0, data.Length);
                XmlDocument res = new XmlDocument();
                res.LoadXml(Base64Ex.Base64DecodeExUTF8(Encoding.UTF8.GetString(new BinaryReader(s).ReadBytes(512)).TrimEnd('\0')));
                return int.Parse(res.DocumentElement.GetAttribute("error"));
            }
        }

        [Fact]
        public void UploadWithAdditional_BooksTheBackupFile_AndStoresTheLeakBackup()
        {
            string uid = NewUid();
            string url = "\\backup\\file\\" + uid + "\\a.docx";
            string info = "<uploadfile id=\"F9\" src=\"C:\\d\\a.docx\" size=\"4\" modifytime=\"2026-01-02 03:04:05\" guid=\"G9\" url=\"" + url +
                          "\" backuptime=\"2026-01-02 03:04:06\"/>";
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, SendWithAdditional(112, uid, url, info, "data"));
            Assert.Equal(url, Sql("SELECT url FROM tbl_backup WHERE uid = @p0 AND fileid = 'F9' AND newest_flg = 1", uid));
            // a .docx is counted as a document on its backup day
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT document FROM tbl_report_backup WHERE uid = @p0 AND date = '2026-01-02'", uid)));

            string leak = "<r sid=\"S1\" guid=\"" + NewUid() + "\" MK_Time_Stamp=\"2026-01-02 03:04:05\" MK_Up_File=\"C:\\d\\plan.xlsx\" MK_Up_Size=\"9\" MK_Up_Process=\"mail.exe\"/>";
            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, SendWithAdditional(11, uid, "\\data\\leakbackup\\" + uid + "\\plan.xlsx", leak, "data"));
            Assert.Equal("mail.exe", Sql("SELECT process FROM tbl_leaktrack WHERE uid = @p0 AND file = @p1", uid, "C:\\d\\plan.xlsx"));
        }

        [Fact]
        public void BackupRotation_DeletesTheOwnersOldVersionFile_ButNotAnotherUsersFile()
        {
            string uid = NewUid();
            string other = NewUid();
            string dir = Path.GetDirectoryName(typeof(FileBackupServer.RequestHandler.FileBackupDeepHandler).Assembly.Location);
            string theirs = Path.Combine(dir, "backup", "file", other, "v.docx");
            string own = Path.Combine(dir, "backup", "file", uid, "v.docx");
            foreach (string f in new[] { theirs, own })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(f));
                File.WriteAllText(f, "v");
            }
            // three versions are kept: the 4th upload drops the 1st, the 5th the 2nd
            string[] urls = { "\\backup\\file\\" + other + "\\v.docx", "\\backup\\file\\" + uid + "\\v.docx", "", "", "" };
            for (int v = 0; v < urls.Length; v++)
            {
                string info = "<uploadfile id=\"F8\" src=\"C:\\d\\b.docx\" size=\"1\" modifytime=\"2026-01-0" + (v + 1) + " 01:00:00\" url=\"" + urls[v] + "\"/>";
                Assert.Equal(NSTPError.TS_ERROR_SUCCESS, SendWithAdditional(112, uid, "\\backup\\file\\" + uid + "\\b.docx", info, "data"));
            }
            Assert.Equal(3L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_backup WHERE uid = @p0 AND fileid = 'F8'", uid)));
            Assert.False(File.Exists(own));
            Assert.True(File.Exists(theirs));
            File.Delete(theirs);
        }

        [Fact]
        public void AuthSetting_OnAnUnlicensedServer_LeavesNoSeatTaken()
        {
            AuthService.GetInstance().AuthCheckNow();
            string uid = NewUid();
            TerminalDao.InsertComputer(new Terminal(), uid);
            TerminalPool.GetInstance().Refresh();

            Assert.Equal(NSTPError.TS_ERROR_SUCCESS, Send(NSEC.Common.Command.CMD_TS_C_AUTHSETTING, "", "<auth><t uid=\"" + uid + "\" nis=\"1\" des=\"1\"/></auth>").error);
            int mark = Convert.ToInt32(Sql("SELECT mark FROM tbl_computer WHERE uid = @p0", uid));
            Assert.Equal(0, mark & ((1 << AuthService.BIT_NISAUTH) | (1 << AuthService.BIT_DESAUTH)));
            Assert.Equal(0, TerminalPool.GetInstance().GetComputer(uid).mark & (1 << AuthService.BIT_NISAUTH));
        }
    }
}
