// Stand-in for TSMgrSvc, the Windows service that keeps TSHost running. TSHost serves only while a process
// named TSMgrSvc exists, so this program starts TSHost.exe from its own folder and then runs until it is
// stopped (killed); TSHost then sees it gone and shuts the server down.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace TSMgrSvc
{
    internal static class Program
    {
        private static void Main()
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TSHost.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            Process.Start(new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\"" : "")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
