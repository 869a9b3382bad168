using System.Configuration;
using System.IO;

namespace Common
{
    /// <summary>
    /// Server-wide settings, read from the appSettings of the running exe's .config. Every value has a
    /// loopback/local default, so a missing .config still gives a working single-machine server.
    /// </summary>
    public static class ServerProfile
    {
        private static string Setting(string key, string dflt)
        {
            string value = null;
            try
            {
                value = ConfigurationManager.AppSettings[key];
            }
            catch
            {
            }
            return string.IsNullOrEmpty(value) ? dflt : value;
        }

        private static int Setting(string key, int dflt)
        {
            int value;
            return int.TryParse(Setting(key, ""), out value) ? value : dflt;
        }

        /// <summary>Folder of the program's assemblies (as HyperServer locates its tsdata); tsdata and config sit beside it by default.</summary>
        private static readonly string AppDir = Path.GetDirectoryName(typeof(ServerProfile).Assembly.Location);

        /// <summary>Data root (static\..., app\..., backup files), as HyperServer stores it: exe dir\tsdata.</summary>
        public static readonly string TSData = Setting("TSData", Path.Combine(AppDir, "tsdata"));

        /// <summary>Server-side configuration files (website_class.db, ...).</summary>
        public static readonly string ConfigDir = Setting("ConfigDir", Path.Combine(AppDir, "config"));

        /// <summary>Windows-update files synchronised for the clients (wu_url.db and the patches).</summary>
        public static readonly string UPDATE_FILES = Setting("UpdateFiles", Path.Combine(TSData, "static", "updates_files"));

        public static readonly string DefaultCID = Setting("DefaultCID", "");

        /// <summary>Version of the fixit.exe held in the update pack; set when a pack is unpacked.</summary>
        public static string FixitVersion = Setting("FixitVersion", "");

        public static readonly string HyperServerMutexName = "HyperServer_Instance_Mutex";

        public static readonly string InternalServiceMutexName = "HyperServer_InternalService_Mutex";

        /// <summary>The database runs on this machine (the server waits for it and starts its service).</summary>
        public static readonly bool LocalDB = Setting("LocalDB", "1") == "1";

        public static readonly int MasterServer_Port = Setting("MasterServer_Port", 7700);
        public static readonly int MasterServer_port_EX = Setting("MasterServer_port_EX", 7701);
        public static readonly int ConsoleServer_Port = Setting("ConsoleServer_Port", 7702);
        public static readonly int BackupServer_Port = Setting("BackupServer_Port", 7703);
        public static readonly int IPCWebServerPort = Setting("IPCWebServerPort", 7710);
        public static readonly int WebServerPort = Setting("WebServerPort", 7711);

        /// <summary>The product database (MariaDB/MySQL).</summary>
        public static readonly string DBServer = Setting("DBServer", "127.0.0.1");
        public static readonly int DBPort = Setting("DBPort", 3306);
        public static readonly string DBName = Setting("DBName", "nsec");
        public static readonly string DBUser = Setting("DBUser", "nsec");
        public static readonly string DBPassword = Setting("DBPassword", "nsec");

        /// <summary>Name of the local database service (MySQLHelper starts and stops it).</summary>
        public static readonly string DBService = Setting("DBService", "mariadb");
    }
}
