using HyperServer.Service.Record;
using NSEC.Util;

namespace HyperServer.Service
{
    /// <summary>
    /// Brings up the file-backup server (001), which keeps its own XServer on BackupServer_Port.
    /// </summary>
    public class BackupService
    {
        private static BackupService instance;
        private static readonly object locker = new object();

        public static BackupService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new BackupService();
                }
            }
            return instance;
        }

        private BackupService()
        {
            try
            {
                global::FileBackupServer.FileBackupServer.GetInstance().Start();
            }
            catch (System.Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "BackupService!Start FileBackupServer");
            }
        }

        public void Shutdown()
        {
            global::FileBackupServer.FileBackupServer.GetInstance().Stop();
        }
    }

    /// <summary>
    /// The server's background worker: it starts the record-file handler, which works off the
    /// record files agents upload.
    /// </summary>
    public class WorkerService
    {
        private static WorkerService instance;
        private static readonly object locker = new object();

        public static WorkerService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new WorkerService();
                }
            }
            return instance;
        }

        private WorkerService()
        {
            RecordsHandlerService.GetInstance();
        }
    }

    /// <summary>
    /// The NAC module's state on the server: NAC probes report devices and terminals over TCP
    /// (cmd 94/95, NACHandler) and heartbeat as consoles; this holds whether it runs.
    /// </summary>
    public class TinyNAC
    {
        private static TinyNAC instance;
        private static readonly object locker = new object();

        public bool Running { get; private set; }

        public static TinyNAC GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TinyNAC();
                }
            }
            return instance;
        }

        public void Start()
        {
            Running = true;
        }

        public void Stop()
        {
            Running = false;
        }
    }

    /// <summary>
    /// Deeper analysis of the records; started and stopped with the server, it holds whether it
    /// runs (no analysis is part of this build).
    /// </summary>
    public class IndepthAnalysis
    {
        private static IndepthAnalysis instance;
        private static readonly object locker = new object();

        public bool Running { get; private set; }

        public static IndepthAnalysis GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IndepthAnalysis();
                }
            }
            return instance;
        }

        public void Start()
        {
            Running = true;
        }

        public void Shutdown()
        {
            Running = false;
        }
    }
}

namespace HyperServer.Service.Cloud
{
    /// <summary>
    /// The link to a cloud management centre; this build connects to none.
    /// </summary>
    public class CloudService
    {
        private static CloudService instance;
        private static readonly object locker = new object();

        public static CloudService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new CloudService();
                }
            }
            return instance;
        }
    }
}
