/*
 * Starts the server singleton, then prints process CPU use and server monitor counts once a
 * second, forever.
 */
using System;
using HyperServer;
using System.Threading;
using System.Diagnostics;

namespace TSConsoleHost
{
    internal static class Program
    {
        private static void RSA()
        {
        }

        public static void Main(string[] args)
        {
            HyperServer.HyperServer hyperServer = HyperServer.HyperServer.GetInstance();

            hyperServer.Start();

            Process proc = Process.GetCurrentProcess();

            PerformanceCounter mem = new PerformanceCounter("Process", "Working Set - Private", proc.ProcessName);

            PerformanceCounter cpu = new PerformanceCounter("Process", "% Processor Time", proc.ProcessName);

            while (true)
            {
                // The raw processor-time value adds up across cores, so it is divided by the core
                // count, e.g. 300 on 4 cores prints 75. Integer division drops the remainder.
                Console.WriteLine("CPU:{0}% WC:{1} TWC:{2} PRFC:{3}",
                    (int)cpu.NextValue() / Environment.ProcessorCount,
                    ServerPerfMonitor.GetInstance().GetWorkerCount(),
                    ServerPerfMonitor.GetInstance().GetTaskWorkerCount(),
                    ServerPerfMonitor.GetInstance().PendingRecordFileCount
                    );
                // The pause also sets the sampling interval for the next CPU reading.
                Thread.Sleep(1000);


            }
        }
    }
}
