/*
 * Keeps an internal helper service running. A background thread checks every five seconds whether
 * the mutex named by ServerProfile.InternalServiceMutexName exists; if it cannot be opened, the
 * thread launches TSHost.exe -is hidden from the executable's folder. Startup creates the thread
 * only once, and Shutdown sets the flag and joins the thread.
 */
using NSEC.Util;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;

namespace HyperServer
{
	internal class ModulesManagement
	{
		private bool bShutdown;

		private Thread thread;

		private static ModulesManagement instance;

		public static ModulesManagement GetInstance()
		{
			if (ModulesManagement.instance == null)
			{
				ModulesManagement.instance = new ModulesManagement();
			}
			return ModulesManagement.instance;
		}

		private ModulesManagement()
		{
		}

		public void Startup()
		{
			this.bShutdown = false;
			if (this.thread == null)
			{
				this.thread = new Thread(new ThreadStart(this.DaemonThread))
				{
					IsBackground = true
				};
				this.thread.Start();
			}
		}

		public void Shutdown()
		{
			// The thread reads the flag only at the top of its loop, so Join can wait up to one
			// five-second sleep.
			this.bShutdown = true;
			if (this.thread != null)
			{
				this.thread.Join();
				this.thread = null;
			}
		}

		private void DaemonThread()
		{
			while (true)
			{
				if (this.bShutdown)
				{
					break;
				}
				bool serviceRunning = false;
				try
				{
					// OpenExisting throws when no such mutex exists or it cannot be opened with
					// Synchronize rights; the empty catch leaves serviceRunning false, which
					// triggers a launch.
					Mutex mutex = Mutex.OpenExisting(Common.ServerProfile.InternalServiceMutexName, MutexRights.Synchronize);
					if (mutex != null)
					{
						serviceRunning = true;
						mutex.Close();
					}
				}
				catch
				{
				}
				if (!serviceRunning)
				{
					this.StartInternalService();
				}
				Thread.Sleep(5000);
			}
		}

		private void StartInternalService()
		{
			try
			{
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				processStartInfo.CreateNoWindow = true;
				processStartInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "TSHost.exe");
				processStartInfo.Arguments = "-is";
				processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				new Process
				{
					StartInfo = processStartInfo
				}.Start();
			}
			catch (Exception exception_)
			{
				Logger.Log(LOG_LEVEL.Error, exception_, "ModuleManagement");
			}
		}
	}
}
