/*
 * Tracks the process's own resource use and the server's lifecycle state. Start launches a
 * background thread that samples private memory and CPU once a second through performance
 * counters. The same thread refreshes the free and total size of the drive holding the executable,
 * and the getters return the last values it stored. SetServerState writes each state to a registry
 * value under HKLM before keeping it in the instance.
 */
using Common;
using Common.PO;
using Microsoft.Win32;
using NSEC.Util;
using ServerCore;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;

namespace HyperServer
{
	public class ServerPerfMonitor
	{
		/// <summary>
		/// Free space in whole GiB; it reads 10 until the first disk check replaces it.
		/// </summary>
		private int DiskFreeSpace = 10;

		private int WorkingSet;

		private int CPU;

		private long DiskFreeSpace2;

		private long DiskSpace;

		private string DriverName = "";

		/// <summary>
		/// Millisecond tick count taken when the monitor is created; Environment.TickCount wraps to
		/// negative after about 24.9 days.
		/// </summary>
		public int StartTick = Environment.TickCount;

		public int DBConCount;

		public int PendingRecordFileCount;

		public int RecordFileHandlerCount;

		private static ServerPerfMonitor instance;

		private static readonly object locker = new object();

		/// <summary>
		/// Last state written to the registry without error; it starts as Shutdown.
		/// </summary>
		private ServerState ServerState = ServerState.Shutdown;

		public static ServerPerfMonitor GetInstance()
		{
			lock (ServerPerfMonitor.locker)
			{
				if (ServerPerfMonitor.instance == null)
				{
					ServerPerfMonitor.instance = new ServerPerfMonitor();
				}
			}
			return ServerPerfMonitor.instance;
		}

		private ServerPerfMonitor()
		{
		}

		public void Start()
		{
			new Thread(new ThreadStart(this.PerformanceMonitorThread))
			{
				IsBackground = true
			}.Start();
		}

		private void PerformanceMonitorThread()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				// Windows major version 6 and later read Working Set - Private, and older versions
				// read Private Bytes.
				PerformanceCounter privateMemory = (Environment.OSVersion.Version.Major >= 6) ? new PerformanceCounter("Process", "Working Set - Private", currentProcess.ProcessName) : new PerformanceCounter("Process", "Private Bytes", currentProcess.ProcessName);
				PerformanceCounter cpuUsage = new PerformanceCounter("Process", "% Processor Time", currentProcess.ProcessName);
				while (true)
				{
					// The byte count is cast to int, then divided by 1024 to give KB: 52,428,800
					// bytes gives 51,200. CPU percent is summed over cores, so 200 on 4 processors
					// becomes 50. The first NextValue of a counter returns 0.
					this.WorkingSet = (int)privateMemory.NextValue() / 1024;
					this.CPU = (int)cpuUsage.NextValue() / Environment.ProcessorCount;
					this.DumpPerfData();
					this.CalcDiskFreeSpace();
					Thread.Sleep(1000);
				}
			}
			catch (Exception arg)
			{
				Logger.Log(LOG_LEVEL.Error, string.Format("ServerPerfMonitor!PerformanceMonitorThread crashed. Message:{0}", arg.Message));
			}
			// If the counters fail, the thread keeps refreshing only the disk figures once a
			// second until that throws as well.
			try
			{
				while (true)
				{
					this.CalcDiskFreeSpace();
					Thread.Sleep(1000);
				}
			}
			catch
			{
			}
		}

		public void SetServerState(ServerState state)
		{
			try
			{
				// CreateSubKey opens or creates the key; if the registry write throws, the
				// in-memory state also stays unchanged, because it is assigned only afterwards.
				RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\EvleBex\\TinyServer");
				registryKey.SetValue("State", (int)state);
				registryKey.Close();
				this.ServerState = state;
			}
			catch
			{
			}
		}

		public int GetDiskFreeSpace()
		{
			return this.DiskFreeSpace;
		}

		public long GetDiskFreeSpace2()
		{
			return this.DiskFreeSpace2;
		}

		public long GetDiskSpace()
		{
			return this.DiskSpace;
		}

		public string GetDriverName()
		{
			return this.DriverName;
		}

		public int GetWorkerCount()
		{
			return ServerCore.ServerPerf.WorkerCount;
		}

		public int GetTaskWorkerCount()
		{
			return ServerCore.ServerPerf.TaskWorkerCount;
		}

		private void DumpPerfData()
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlElement xmlElement = xmlDocument.CreateElement("Perf");
			xmlDocument.AppendChild(xmlElement);
			xmlElement.SetAttribute("CPU", this.CPU.ToString());
			xmlElement.SetAttribute("WorkingSet", this.WorkingSet.ToString());
			xmlElement.SetAttribute("WC", this.GetWorkerCount().ToString());
			xmlElement.SetAttribute("TWC", this.GetTaskWorkerCount().ToString());
			XmlElement xmlElement2 = xmlDocument.CreateElement("Record");
			xmlElement.AppendChild(xmlElement2);
			xmlElement2.SetAttribute("RecordFileHandlerCount", this.RecordFileHandlerCount.ToString());
			xmlElement2.SetAttribute("PendingRecordFileCount", this.PendingRecordFileCount.ToString());
		}

		private void CalcDiskFreeSpace()
		{
			try
			{
				string fileName = Process.GetCurrentProcess().MainModule.FileName;
				long totalFreeSpace = 0L;
				long totalSize = 0L;
				// The drive is the root of the executable path (C:\ on Windows, / under Mono). If no
				// drive matches, both sizes become 0 and DriverName keeps its previous value.
				string name = Path.GetPathRoot(fileName);
				DriveInfo[] drives = DriveInfo.GetDrives();
				for (int i = 0; i < drives.Length; i++)
				{
					DriveInfo driveInfo = drives[i];
					// Compares the drive name to the path root ignoring case, so C:\ matches c:\.
					if (driveInfo.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
					{
						totalFreeSpace = driveInfo.TotalFreeSpace;
						totalSize = driveInfo.TotalSize;
						// Only the first character of the path is kept, which is the drive letter
						// on Windows.
						this.DriverName = fileName[0].ToString();
						break;
					}
				}
				// Free bytes divided by 2^30, truncated: 16,500,000,000 bytes gives 15.
				this.DiskFreeSpace = (int)(totalFreeSpace / 1073741824L);
				this.DiskFreeSpace2 = totalFreeSpace;
				this.DiskSpace = totalSize;
			}
			catch
			{
			}
		}
	}
}
