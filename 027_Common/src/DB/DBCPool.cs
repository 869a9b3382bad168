using System;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace Common.DB
{
    /// <summary>
    /// Hands out open connections to the product database. Callers dispose or close what they release,
    /// so every call opens a fresh MySqlConnection; the reuse is ADO.NET's own pooling underneath.
    /// </summary>
    public class DBCPool
    {
        private static DBCPool instance = null;
        private static readonly object locker = new object();

        private string server = ServerProfile.DBServer;
        private int port = ServerProfile.DBPort;
        private string user = ServerProfile.DBUser;
        private string password = ServerProfile.DBPassword;

        public static DBCPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new DBCPool();
                }
            }
            return instance;
        }

        /// <summary>
        /// Takes the address and account the console got at logon (NSEC.Core.DB.DBPara: server, user,
        /// password, port).
        /// </summary>
        public void InitDBPara(dynamic para)
        {
            this.server = para.server;
            this.user = para.user;
            this.password = para.password;
            this.port = para.port;
        }

        private string ConnectionString
        {
            get
            {
                MySqlConnectionStringBuilder sb = new MySqlConnectionStringBuilder();
                sb.Server = this.server;
                sb.Port = (uint)this.port;
                sb.UserID = this.user;
                sb.Password = this.password;
                sb.Database = ServerProfile.DBName;
                sb.CharacterSet = "utf8mb4";
                sb.SslMode = MySqlSslMode.None;
                sb.ConvertZeroDateTime = true;
                return sb.ConnectionString;
            }
        }

        public MySqlConnection CreateConnection()
        {
            return CreateConnection(DB_Type.DB);
        }

        /// <summary>
        /// An open connection. When the database cannot be reached the error is logged and the
        /// connection comes back unopened, so the caller's own command fails in its try block.
        /// </summary>
        public MySqlConnection CreateConnection(DB_Type type)
        {
            MySqlConnection conn = new MySqlConnection(this.ConnectionString);
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "DBCPool!CreateConnection " + type);
            }
            return conn;
        }

        public MySqlConnection GetConnection()
        {
            return CreateConnection(DB_Type.DB);
        }

        public MySqlConnection GetConnection(DB_Type type)
        {
            return CreateConnection(type);
        }

        /// <summary>Gives the connection back; closed or disposed ones are accepted.</summary>
        public void ReleaseConnection(MySqlConnection conn)
        {
            if (conn != null)
            {
                conn.Dispose();
            }
        }
    }
}
