using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Common;
using NSEC.Core.PO;
using NSEC.Util;

namespace NSEC.Core.Services
{
    /// <summary>
    /// Server state the console polls (command 37, CMD_TS_MC_GLOBALSTATE): the unread alert count,
    /// with the newest unread alert kept as the popup to show; and the per-day event counters.
    /// </summary>
    public class GlobalState
    {
        private static GlobalState instance;
        private static readonly object creating = new object();
        private Timer timer;

        public int UnreadAlert { get; set; }
        public PopupsInfo LatestPopup { get; set; }

        public static GlobalState GetInstance()
        {
            lock (creating)
            {
                if (instance == null)
                {
                    instance = new GlobalState();
                    instance.timer = new Timer(s => instance.Refresh(), null, 0, 10000);
                }
            }
            return instance;
        }

        public void Refresh()
        {
            try
            {
                NSTPResponse resp = NSTP.TSSendRequest(new NSTPRequest { cmd = Command.CMD_TS_MC_GLOBALSTATE });
                if (resp.error != NSTPError.TS_ERROR_SUCCESS || resp.buffer == null)
                {
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(resp.buffer));
                int unread = Util.CommonUtil.StringToInt(((XmlElement)doc.SelectSingleNode("servstate")).GetAttribute("unreadalert"), 0);
                if (unread > UnreadAlert)
                {
                    LatestPopup = ReadLatestAlert() ?? LatestPopup;
                }
                UnreadAlert = unread;
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "GlobalState", e.Message);
            }
        }

        private static PopupsInfo ReadLatestAlert()
        {
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT uid, level, message FROM tbl_alert WHERE state = 0 ORDER BY id DESC LIMIT 1", conn))
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    AlertLevel level = (AlertLevel)Convert.ToInt32(reader["level"]);
                    return new PopupsInfo
                    {
                        title = "新告警",
                        content = Util.CommonUtil.GetNullDbValue(reader["message"]),
                        uid = Util.CommonUtil.GetNullDbValue(reader["uid"]),
                        image = level == AlertLevel.Critical ? PopupsImage.Critical : level == AlertLevel.Warning ? PopupsImage.Warning : PopupsImage.Info,
                        type = PopusType.NewMessage
                    };
                }
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }

        /// <summary>
        /// The sum of tbl_event_counter for a key on the server's current day (current) or the day
        /// before; 0 when none or on error.
        /// </summary>
        public int GetEventCount(string module, bool current)
        {
            DateTime day = ServerInfo.GetInstance().GetServerTime(false).Date;
            if (!current)
            {
                day = day.AddDays(-1);
            }
            MySqlConnection conn = null;
            try
            {
                conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
                using (MySqlCommand cmd = new MySqlCommand("SELECT SUM(`value`) FROM tbl_event_counter WHERE `date` = @date AND `key` = @key", conn))
                {
                    cmd.Parameters.AddWithValue("@date", day);
                    cmd.Parameters.AddWithValue("@key", module);
                    return Util.CommonUtil.GetDbZero(cmd.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "GetEventCount", e.Message);
                return 0;
            }
            finally
            {
                if (conn != null)
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
        }
    }

    /// <summary>
    /// Finished NSFTP transfers waiting to be shown as popups, oldest first.
    /// </summary>
    public class NsftpDone
    {
        private static readonly NsftpDone instance = new NsftpDone();
        private readonly Queue<PopupsInfo> infos = new Queue<PopupsInfo>();

        public static NsftpDone GetInstance()
        {
            return instance;
        }

        public void AddNewInfo(PopupsInfo info)
        {
            lock (infos)
            {
                infos.Enqueue(info);
            }
        }

        /// <summary>
        /// Takes the oldest waiting info; null when none.
        /// </summary>
        public PopupsInfo GetLastedInfo()
        {
            lock (infos)
            {
                return infos.Count > 0 ? infos.Dequeue() : null;
            }
        }
    }

    /// <summary>
    /// The console's NSFTP transfer tasks.
    /// </summary>
    public class NSFTP_DL_Mgr
    {
        private static readonly NSFTP_DL_Mgr instance = new NSFTP_DL_Mgr();
        private readonly List<NSFTP_DL_Task> tasks = new List<NSFTP_DL_Task>();

        public static NSFTP_DL_Mgr GetInstance()
        {
            return instance;
        }

        public List<NSFTP_DL_Task> GetTasks()
        {
            return tasks;
        }
    }

    /// <summary>
    /// The server's clock (command 2, CMD_TS_MC_SERVTIME), kept as an offset from the local clock.
    /// </summary>
    public class ServerInfo
    {
        private static readonly ServerInfo instance = new ServerInfo();
        private TimeSpan offset;
        private bool known;

        public static ServerInfo GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// refresh asks the server again; otherwise the first answer is reused. The local clock
        /// stands in while the server cannot be asked.
        /// </summary>
        public DateTime GetServerTime(bool refresh)
        {
            if (refresh || !known)
            {
                try
                {
                    NSTPResponse resp = NSTP.TSSendRequest(new NSTPRequest { cmd = Command.CMD_TS_MC_SERVTIME });
                    if (resp.error == NSTPError.TS_ERROR_SUCCESS && resp.buffer != null)
                    {
                        offset = Convert.ToDateTime(Encoding.UTF8.GetString(resp.buffer)) - DateTime.Now;
                        known = true;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "GetServerTime", e.Message);
                }
            }
            return DateTime.Now + offset;
        }
    }
}
