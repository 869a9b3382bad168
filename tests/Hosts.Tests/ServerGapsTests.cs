using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using NSEC.Toolsets.Core;
using NSEC.Util;
using Xunit;
using static TestSupport;

namespace Hosts.Tests
{
    public class ServerGapsTests
    {
        // The data-path migration (016) points TSData in every .config at the new folder; the server
        // TSConsoleHost starts then keeps an uploaded file there.
        [Fact]
        public void Upload_AfterTheDataPathMoved_LandsInTheNewFolder()
        {
            Assert.False(Listening(ServerProfile.MasterServer_Port), "a server is already running");
            string dir = Path.GetDirectoryName(typeof(ServerGapsTests).Assembly.Location);
            string root = Path.Combine(Path.GetTempPath(), "moved-" + Guid.NewGuid().ToString("N"));
            var configs = Directory.GetFiles(dir, "*.exe.config").ToDictionary(f => f, File.ReadAllText);
            MoveFileData.SetPath(root);
            Process host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "TSConsoleHost.exe") + "\"") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                Assert.True(WaitFor(() => Listening(ServerProfile.MasterServer_Port), 60));
                NSTP.IP = "127.0.0.1";
                NSTP.PORT = ServerProfile.MasterServer_Port;
                Assert.True(NSTP.TSUploadFileFromBuffer(Encoding.UTF8.GetBytes("moved"), "\\static\\data\\moved.txt", null));
                Assert.Equal("moved", File.ReadAllText(Path.Combine(root, "tsdata", "static", "data", "moved.txt")));
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                foreach (var c in configs)
                {
                    File.WriteAllText(c.Key, c.Value);
                }
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
