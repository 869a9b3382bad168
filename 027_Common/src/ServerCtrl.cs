using System;
using System.Diagnostics;
using System.IO;
using Common.PO;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// TSMgr's control of the server: the server runs in TSHost, which the TSMgrSvc service starts and
    /// which serves while that service runs; the state comes from what ServerPerfMonitor records.
    /// </summary>
    public static class ServerCtrl
    {
        private const string ServiceName = "TSMgrSvc";
        private const string HostName = "TSHost";

        public static ServerState GetServerState()
        {
            if (!IsRunning(HostName))
            {
                return ServerState.STOPPED;
            }
            object value = null;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\EvleBex\\TinyServer"))
                {
                    value = key?.GetValue("State");
                }
            }
            catch
            {
            }
            switch (value is int ? (ServerState)(int)value : ServerState.Shutdown)
            {
                case ServerState.Starting:
                    return ServerState.PENDDB;
                case ServerState.Running:
                    return ServerState.RUNNING;
                default:
                    return ServerState.PENDING;
            }
        }

        public static void StartServer()
        {
            if (IsRunning(ServiceName))
            {
                return;
            }
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceName + ".exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
        }

        public static void ShutdownServer()
        {
            foreach (Process p in Process.GetProcessesByName(ServiceName))
            {
                try
                {
                    p.Kill();
                }
                catch
                {
                }
            }
        }

        private static bool IsRunning(string name)
        {
            return Process.GetProcessesByName(name).Length > 0;
        }
    }
}
