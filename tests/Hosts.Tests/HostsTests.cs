using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Common.DB;
using Common.PO;
using NSEC.Common;
using NSEC.Util;
using Xunit;
using static TestSupport;

namespace Hosts.Tests
{
    // The programs as they are started from out/: the server's hosts and the tray manager's control.
    public class HostsTests
    {
        private static Process Mono(string exe)
        {
            string dir = Path.GetDirectoryName(typeof(HostsTests).Assembly.Location);
            return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exe) + "\"") { WorkingDirectory = dir, UseShellExecute = false });
        }

        private static long StartRows()
        {
            return Convert.ToInt64(Sql("SELECT COUNT(*) FROM tbl_internal_log WHERE uid = 'EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE'"));
        }

        // TSConsoleHost (003) starts HyperServer: it logs its start row, answers the server time over NSTP,
        // a heartbeat datagram over UDP and the licence probe on the loopback IPC port.
        [Fact]
        public void ConsoleHost_StartsServer_AndAnswers()
        {
            Assert.False(Listening(ServerProfile.ConsoleServer_Port), "a server is already running");
            long before = StartRows();
            Process host = Mono("TSConsoleHost.exe");
            try
            {
                Assert.True(WaitFor(() => Listening(ServerProfile.ConsoleServer_Port), 60));
                Assert.Equal(before + 1, StartRows());

                NSConnection con = new NSConnection("127.0.0.1", ServerProfile.ConsoleServer_Port);
                NSTPResponse res = NSTP.TSSendRequest(con, new NSTPRequest { cmd = Command.CMD_TS_MC_SERVTIME });
                con.Close();
                Assert.Equal(NSTPError.TS_ERROR_SUCCESS, res.error);
                DateTime time = DateTime.Parse(Encoding.UTF8.GetString(res.buffer).Trim('\0'));
                Assert.True(Math.Abs((DateTime.Now - time).TotalMinutes) < 5);

                using (UdpClient udp = new UdpClient(0))
                {
                    udp.Client.ReceiveTimeout = 10000;
                    byte[] hb = Encoding.UTF8.GetBytes("<HB type=\"1\" uid=\"HOSTS-TEST-0001\" ip=\"127.0.0.1\" up=\"0\" down=\"0\" sport=\"0\" uport=\"0\" age=\"1\"/>");
                    udp.Send(hb, hb.Length, new IPEndPoint(IPAddress.Loopback, ServerProfile.MasterServer_Port));
                    IPEndPoint from = null;
                    Assert.Contains("<Response", Encoding.UTF8.GetString(udp.Receive(ref from)));
                }

                using (HttpClient http = new HttpClient())
                {
                    HttpResponseMessage probe = http.GetAsync("http://127.0.0.1:" + ServerProfile.IPCWebServerPort + "/status/simple_license_info").Result;
                    Assert.Equal(HttpStatusCode.OK, probe.StatusCode);
                }
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
            }
        }

        // TSMgr's Start and Stop (ServerCtrl starts TSMgrSvc from the running program's folder, this one): ServerCtrl starts the TSMgrSvc stand-in, which starts TSHost; the state goes to
        // RUNNING as the server comes up, and to STOPPED with the service gone, after which TSHost shuts the server down.
        [Fact]
        public void ServerCtrl_StartsAndStopsTheServer()
        {
            Assert.Equal(ServerState.STOPPED, ServerCtrl.GetServerState());
            try
            {
                ServerCtrl.StartServer();
                // (a state recorded by an earlier run may read RUNNING before this server listens)
                Assert.True(WaitFor(() => ServerCtrl.GetServerState() == ServerState.RUNNING && Listening(ServerProfile.ConsoleServer_Port), 90));
                ServerCtrl.ShutdownServer();
                Assert.Equal(ServerState.STOPPED, ServerCtrl.GetServerState());
                // TSHost sees the service gone and shuts the server down, recording it last.
                Assert.True(WaitFor(() => ServerCtrl.RecordedState() == ServerState.Shutdown, 90));
                Assert.False(Listening(ServerProfile.ConsoleServer_Port));
            }
            finally
            {
                ServerCtrl.ShutdownServer();
                WaitFor(() => ServerCtrl.RecordedState() == ServerState.Shutdown, 90);
                // TSHost's shutdown stops the local database service, as the product does; the other tests need it.
                MySQLHelper.StartDBService();
                WaitFor(MySQLHelper.IsMySQLReady, 60);
            }
        }
    }
}
