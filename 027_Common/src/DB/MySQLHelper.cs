using System;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace Common.DB
{
    /// <summary>
    /// The local database service: is it up, start it, stop it. The service is started and stopped
    /// through the system's `service` command (the Windows service of the original).
    /// </summary>
    public static class MySQLHelper
    {
        private static readonly string[] ProcessNames = { "mariadbd", "mysqld" };

        /// <summary>The database accepts a connection and answers a query.</summary>
        public static bool IsMySQLReady()
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT 1", conn))
                {
                    cmd.ExecuteScalar();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }

        /// <summary>Number of local database server processes; 0 = stopped.</summary>
        public static int IsLocalMySQLRunning()
        {
            int count = 0;
            foreach (string name in ProcessNames)
            {
                Process[] procs = Process.GetProcessesByName(name);
                count += procs.Length;
                foreach (Process p in procs)
                {
                    p.Dispose();
                }
            }
            return count;
        }

        public static bool StartDBService()
        {
            return RunService("start");
        }

        public static bool StopDBService()
        {
            return RunService("stop");
        }

        private static bool RunService(string action)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("service", ServerProfile.DBService + " " + action);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit(60 * 1000);
                    return p.HasExited && p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "MySQLHelper!" + action);
                return false;
            }
        }
    }
}
