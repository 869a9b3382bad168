/*
 * Runs the backup server. A singleton, created on first use under a lock, registers the download
 * and upload request handlers with ServerCore in its constructor. Start and Stop then open and
 * close the shared XServer on the configured backup port.
 */
using ServerCore;

namespace FileBackupServer
{
    /// <summary>
    /// Holds the one XServer instance that Start and Stop both act on.
    /// </summary>
    internal class FileBackupServerProfile
    {
        /// <summary>バックアップサーバ</summary>
        public static readonly XServer BackupServer = new XServer();
    }

    public class FileBackupServer
    {
        private static FileBackupServer instance = null;
        private static readonly object locker = new object();

        /// <summary>
        /// The lock makes concurrent first calls share one instance, so the handlers are registered
        /// only once.
        /// </summary>
        public static FileBackupServer GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new FileBackupServer();
                }
            }
            return instance;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        FileBackupServer()
        {
            // 通信処理登録
            Init.RegisterHandler();
        }

        /// <summary>
        /// 起動
        /// </summary>
        public void Start()
        {
            // サーバ起動
            FileBackupServerProfile.BackupServer.Start(Common.ServerProfile.BackupServer_Port);
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            FileBackupServerProfile.BackupServer.Shutdown();
        }
    }

    /// <summary>初期化</summary>
    internal static class Init
    {
        /// <summary>
        /// 通信処理登録
        /// </summary>
        public static void RegisterHandler()
        {
            // Each request code is bound to its handler. This runs in the constructor, before
            // Start opens the port, so the handlers are in place before any request can arrive.
            ServerCore.Handler.RegisterHandler((int)RequestCode.BACKUP_FILE_DOWNLOAD, RequestHandler.FileBackupHandler.FileDownloadHandler);
            ServerCore.Handler.RegisterHandler((int)RequestCode.BACKUP_FILE_UPLOAD, RequestHandler.FileBackupHandler.FileUploadHandler);
        }
    }
}
