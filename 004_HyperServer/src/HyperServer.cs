/*
 * Builds and runs the server process as one lazily created singleton. The private constructor
 * registers handlers, starts the session cleaner, initialises the native TinyCore library and
 * creates the early services, then stores a tsdata folder path in the server config. Start waits
 * for MySQL when the database is local, runs the auth check and writes a start record. It then
 * brings up the remaining services and listeners in a fixed order and ends with the state Running.
 * Shutdown stops the listeners and workers, writes a stop record, stops MySQL and sets the state
 * to Shutdown, which ServerPerfMonitor publishes.
 */
using Common;
using Common.DB;
using Common.Handler;
using Common.PO;
using Common.Service;
using HyperServer.Service;
using HyperServer.Service.Cloud;
using HyperServer.Service.Monitor32;
using HyperServer.Service.Net;
using HyperServer.Service.Operations;
using HyperServer.Service.Organization;
using HyperServer.Service.Others;
using HyperServer.Service.Record;
using HyperServer.Service.WindowsUpdate;
using HyperServer.TCPServer;
using HyperServer.TCPServer.RequestHandler.Internal;
using HyperServer.UDPServer.HeartBeat;
using NSEC.Util;
using ServerCore;
using System;
using System.IO;
using System.Threading;

namespace HyperServer
{
	public class HyperServer
	{
		/// <summary>
		/// Created on the first GetInstance call, so that caller bears the whole constructor's
		/// start-up work.
		/// </summary>
		private static HyperServer instance;

		private static readonly object locker = new object();

		/// <summary>
		/// Created in Start and closed either in Start's catch or in Shutdown, and set to null
		/// after either.
		/// </summary>
		private Mutex instanceMutex;

		[System.Runtime.InteropServices.DllImport("TinyCore.dll")]
		private static extern int InitTinyCore(int bInit);

		public static HyperServer GetInstance()
		{
			// The lock makes the null check and the creation atomic, so concurrent first callers
			// share one instance and the constructor runs once.
			lock (HyperServer.locker)
			{
				if (HyperServer.instance == null)
				{
					HyperServer.instance = new HyperServer();
				}
			}
			return HyperServer.instance;
		}

		private HyperServer()
		{
			// Runs inside GetInstance's lock, so other first callers block until it finishes; if
			// any step throws, instance stays null and the next call starts over.
			Init.RegisterHandler();
			SessionManager.GetInstance().StartSessionCleaner();
			ServerConfig.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start InitTinyCore ");
			HyperServer.InitTinyCore(1);
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start AuthCheck");
			AuthService.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start IMScanner");
			global::HyperServer.Service.Record.IMScanner.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init IMTaskService");
			IMTaskService.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start WorkerService");
			WorkerService.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start WindowsUpdate");
			global::HyperServer.Service.WindowsUpdate.WindowsUpdate.GetInstance();
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start Terminal Clear");
			TerminalCleaner.GetInstance();
			// The data folder is the executable's directory plus \tsdata: C:\App\TinyServer.exe
			// gives C:\App\tsdata, saved under section server, key tsdata.
			string directoryName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			string value = string.Format("{0}\\tsdata", directoryName);
			Config.UpdateConfigData("server", "tsdata", value);
		}

		public void Start()
		{
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start TinyServer.");
			// initiallyOwned is false, so creating the mutex takes no ownership of it.
			this.instanceMutex = new Mutex(false, ServerProfile.HyperServerMutexName);
			try
			{
				if (ServerProfile.LocalDB)
				{
					ServerPerfMonitor.GetInstance().SetServerState(ServerState.Starting);
					// Polls once a second with no limit; a pass starts the database service only
					// when the running check returns 0, so a running but not yet ready instance is
					// only waited on.
					while (!MySQLHelper.IsMySQLReady())
					{
						Logger.Log(LOG_LEVEL.Debug, "TinyServer!MySQL is not ready");
						if (MySQLHelper.IsLocalMySQLRunning() == 0)
						{
							Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start MySQL");
							MySQLHelper.StartDBService();
						}
						Thread.Sleep(1000);
					}
				}
				Monitor2.GenerateProductKey();
				AuthService.GetInstance().AuthCheckNow();
				// The start record gets the local time as yyyy-MM-dd HH:mm:ss in 24-hour form and
				// a fixed Uid, and is saved only after the database wait.
				InternalDao.SaveInternalLog(new InternalLogData
				{
					Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
					Uid = "EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE",
					Type = InternalType.ServerStart,
					Message = "服务器已经成功启动。"
				});
				// Normal is set once the record is saved; Running is set only after every service
				// below starts without throwing.
				ServerPerfMonitor.GetInstance().SetServerState(ServerState.Normal);
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!MySQL initialized successfully");
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start Config");
				Config.GetInstance();
				SuffixHandler.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start PolicyPool");
				PolicyPool.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init ComputerPool");
				TerminalPool.GetInstance().Refresh();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init WebClassService");
				WebClassService.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init BasicStat");
				StatService.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init RecordsHandlerService");
				RecordsHandlerService.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Init CloudService");
				CloudService.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start BackupService");
				BackupService.GetInstance();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start HeartBeat");
				global::HyperServer.UDPServer.HeartBeat.HeartBeat.GetInstance().Start();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start MasterServer");
				// Four listeners start here: the master and extended master servers and the
				// console server on their configured ports, and the IPC server with no port
				// argument.
				HyperServerProfile.MasterServer.Start(ServerProfile.MasterServer_Port);
				HyperServerProfile.MasterServerEx.Start(ServerProfile.MasterServer_port_EX);
				HyperServerProfile.ConsoleServer.Start(ServerProfile.ConsoleServer_Port);
				HyperServerProfile.IPCServer.Start();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start realtime TransitServer");
				RealtimeTransitServer.GetInstance().Start();
				ModulesManagement.GetInstance().Startup();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start NetTraffic");
				NetTraffic.GetInstance().Start();
				global::HyperServer.Service.TinyNAC.GetInstance().Start();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Start ServerPerfMonitor");
				ServerPerfMonitor.GetInstance().Start();
				IndepthAnalysis.GetInstance().Start();
				ServerPerfMonitor.GetInstance().SetServerState(ServerState.Running);
				// Overwrites the monitor's creation-time tick, so StartTick marks when Running was
				// reached.
				ServerPerfMonitor.GetInstance().StartTick = Environment.TickCount;
			}
			catch (Exception ex)
			{
				// Any failure closes the mutex, sets the state to Shutdown and is passed on to the
				// caller. The local database service is left running.
				this.instanceMutex.Close();
				this.instanceMutex = null;
				// Only the stack trace is logged, under the TSMain tag.
				Logger.Log(LOG_LEVEL.Error, "TSMain", ex.StackTrace);
				ServerPerfMonitor.GetInstance().SetServerState(ServerState.Shutdown);
				throw;
			}
		}

		public void Shutdown()
		{
			Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown TinyServer.");
			// One try covers every step, so the first failure skips all later ones, including the
			// stop record and stopping MySQL; the mutex close and the Shutdown state below still
			// run.
			try
			{
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown HeartBeat.");
				// Heartbeat and the four listeners stop first, before the worker services.
				global::HyperServer.UDPServer.HeartBeat.HeartBeat.GetInstance().Shutdown();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown MasterServer.");
				HyperServerProfile.MasterServer.Shutdown();
				HyperServerProfile.MasterServerEx.Shutdown();
				HyperServerProfile.ConsoleServer.Shutdown();
				HyperServerProfile.IPCServer.Shutdown();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown TransferServer.");
				RealtimeTransitServer.GetInstance().Shutdown();
				ModulesManagement.GetInstance().Shutdown();
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown NetTraffic");
				NetTraffic.GetInstance().Shutdown();
				global::HyperServer.Service.TinyNAC.GetInstance().Stop();
				IndepthAnalysis.GetInstance().Shutdown();
				InternalDao.SaveInternalLog(new InternalLogData
				{
					Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
					Uid = "EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE",
					Type = InternalType.ServerStop,
					Message = "服务器已经成功停止。"
				});
				Logger.Log(LOG_LEVEL.Debug, "TinyServer!Shutdown MySQL.");
				// MySQL is stopped last, after the stop record has been saved.
				MySQLHelper.StopDBService();
			}
			catch (Exception ex)
			{
				Logger.Log(LOG_LEVEL.Error, "TSMain", ex.StackTrace);
			}
			// The null check covers a Start that already closed the mutex and a second Shutdown
			// call.
			if (this.instanceMutex != null)
			{
				this.instanceMutex.Close();
				this.instanceMutex = null;
			}
			ServerPerfMonitor.GetInstance().SetServerState(ServerState.Shutdown);
		}
	}
}
