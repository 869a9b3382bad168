using System.Diagnostics;
using System.IO;
using Common.PO;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// TSMgr's control of the server: the server runs in TSHost, which the TSMgrSvc service (beside this assembly)
    /// starts and which serves while that service runs; the state comes from what ServerPerfMonitor records.
    /// </summary>
    public static class ServerCtrl
    {
        private const string ServiceName = "TSMgrSvc";

        public static ServerState GetServerState()
        {
            if (Process.GetProcessesByName(ServiceName).Length == 0)
            {
                return ServerState.STOPPED;
            }
            switch (RecordedState())
            {
                case ServerState.Starting:
                    return ServerState.PENDDB;
                case ServerState.Running:
                    return ServerState.RUNNING;
                default:
                    return ServerState.PENDING;
            }
        }

        /// <summary>The state the server last recorded (Shutdown when it never ran).</summary>
        public static ServerState RecordedState()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\EvleBex\\TinyServer"))
                {
                    object value = key?.GetValue("State");
                    return value is int ? (ServerState)(int)value : ServerState.Shutdown;
                }
            }
            catch
            {
                return ServerState.Shutdown;
            }
        }

        public static void StartServer()
        {
            if (Process.GetProcessesByName(ServiceName).Length > 0)
            {
                return;
            }
            string dir = Path.GetDirectoryName(typeof(ServerCtrl).Assembly.Location);
            Process.Start(new ProcessStartInfo(Path.Combine(dir, ServiceName)) { UseShellExecute = false, WorkingDirectory = dir });
        }

        public static void ShutdownServer()
        {
            foreach (Process p in Process.GetProcessesByName(ServiceName))
            {
                try
                {
                    p.Kill();
                    p.WaitForExit(5000);
                }
                catch
                {
                }
            }
        }
    }
}
