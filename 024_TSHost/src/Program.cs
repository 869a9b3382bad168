/*
 * Keeps a server running for as long as a companion process does, or, in internal-service mode,
 * waits on another process's named mutex. With no arguments, a named mutex allows only one host;
 * the server starts on a background thread while Main polls once a second. With "/is" or "-is",
 * Main creates the internal service and polls until the server mutex can no longer be opened.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Threading;

using Common;
using NSEC.Util;
using HyperServer;

using InternalService;

namespace TSHost
{
    class Program
    {
        private static readonly string MaintenanceModeMtx = "Global\\MaintenanceMode-585465D3-80C8-4610-8D14-0D9B5D453B2E";

        [DllImport("TinyCore.dll")]
        private static extern int SetExceptionFilter();

        private static void TinyServerInitThread()
        {
            Logger.Log(LOG_LEVEL.INFORMATION, "TSHost!Start TinyServer...");
            HyperServer.HyperServer.GetInstance().Start();
        }

        private static bool IsCurrentMaintenanceMode()
        {
            bool ret = false;
            try
            {
                // OpenExisting throws when the mutex is absent or inaccessible, and the empty
                // catch turns each such failure into false.
                Mutex mutex = Mutex.OpenExisting(MaintenanceModeMtx, MutexRights.Synchronize);
                if(mutex != null)
                {
 			        mutex.Close();
                    ret = true;
                }
            }
	        catch { }
            return ret;
        }

        static void Main(string[] args)
        {
            if(args.Length == 0)
            {
                bool bCreated = false;
                // bCreated is false when another host already created this mutex, and that
                // instance then returns without starting anything.
                Mutex mutex = new Mutex(true, "TSHost_6B0FB8D7-1C07-46D4-BC2A-F4D27311046C", out bCreated);
                if (bCreated)
                {
                    SetExceptionFilter();
                    Thread th1 = new Thread(new ThreadStart(TinyServerInitThread));
                    // As a background thread, it does not keep the process alive after Main
                    // returns.
                    th1.IsBackground = true;
                    th1.Start();
                    while (true)
                    {
                        Process[] processes = Process.GetProcessesByName("TSMgrSvc");
                        // The loop ends, and the server shuts down, when no TSMgrSvc process
                        // remains or when maintenance mode is signalled.
                        if (!processes.Any() || IsCurrentMaintenanceMode())
                            break;
                        Thread.Sleep(1000);
                    }
                    Logger.Log(LOG_LEVEL.INFORMATION, "TSHost!Shutdown TinyServer...");
                    HyperServer.HyperServer.GetInstance().Shutdown();
                    // Only the creating instance reaches this line, and it owns the mutex from
                    // creation.
                    mutex.ReleaseMutex();
                    mutex.Close();
                }
                return;
            }
            else    // Internal Service
            {
                // The comparison is ordinal, so "/IS" or any other argument does nothing.
                if (string.CompareOrdinal(args[0], "/is") == 0 ||
                    string.CompareOrdinal(args[0], "-is") == 0)
                {
                    InternalService.InternalService.GetInstance();

                    while (true)
                    {
                        Boolean bTSHostProcessAlive = false;
                        try
                        {
                            // If the open succeeds, the mutex still exists and polling continues;
                            // if it throws, the loop exits.
                            Mutex mutex = Mutex.OpenExisting(
                                ServerProfile.HyperServerMutexName, MutexRights.Synchronize);
                            if (mutex == null)
                                bTSHostProcessAlive = true;
                            else
                                mutex.Close();
                        }
                        catch
                        {
                            bTSHostProcessAlive = true;
                        }
                        if (bTSHostProcessAlive == true)
                            break;

                        Thread.Sleep(1000);
                    }
                }

            }
        }
    }
}
