using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using HyperServer.Service.Alert.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Service.Alert
{
    /// <summary>
    /// One alert of tbl_alert: raised by an agent (cmd 38) or by the server itself.
    /// </summary>
    public class AlertInfo
    {
        public string message_id;
        public string uid;
        public string time;
        public AlarmType type;
        public AlarmLevel level = AlarmLevel.Info;
        public AlarmState state = AlarmState.Unread;
        public string title = "";
        public string message;
    }

    /// <summary>
    /// Keeps tbl_alert and the count of unread alerts the console shows; the latest alert pushed is
    /// held until a console pops it (cmd 42).
    /// </summary>
    public class AlertService
    {
        private static AlertService instance;
        private static readonly object locker = new object();

        private readonly object syncLock = new object();
        private int unreadCount = -1;
        private AlertInfo latest;

        public static AlertService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new AlertService();
                }
            }
            return instance;
        }

        public bool PushAlert(AlertInfo alert)
        {
            int n = Execute("INSERT INTO tbl_alert (message_id, uid, time, type, level, state, title, message) VALUES (@message_id, @uid, @time, @type, @level, @state, @title, @message)",
                new Dictionary<string, object>
                {
                    { "@message_id", alert.message_id }, { "@uid", alert.uid }, { "@time", alert.time },
                    { "@type", (int)alert.type }, { "@level", (int)alert.level }, { "@state", (int)alert.state },
                    { "@title", alert.title }, { "@message", alert.message }
                });
            if (n <= 0)
            {
                return false;
            }
            lock (syncLock)
            {
                latest = alert;
                if (unreadCount >= 0 && alert.state == AlarmState.Unread)
                {
                    unreadCount++;
                }
            }
            return true;
        }

        public int GetUnreadAlertCount()
        {
            lock (syncLock)
            {
                if (unreadCount < 0)
                {
                    RefreshUnreadAlarmCount();
                }
                return unreadCount < 0 ? 0 : unreadCount;
            }
        }

        public void RefreshUnreadAlarmCount()
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM tbl_alert WHERE state = @state", conn))
                {
                    cmd.Parameters.AddWithValue("@state", (int)AlarmState.Unread);
                    int count = Convert.ToInt32(cmd.ExecuteScalar());
                    lock (syncLock)
                    {
                        unreadCount = count;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "AlertService!RefreshUnreadAlarmCount");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
        }

        public bool MarkAlertReaded()
        {
            return Update("UPDATE tbl_alert SET state = @readed WHERE state = @unread", null);
        }

        public bool MarkAlertReaded(List<string> ids)
        {
            return Update("UPDATE tbl_alert SET state = @readed WHERE state = @unread AND id IN ({0})", ids);
        }

        public bool DeleteAlerts()
        {
            return Update("DELETE FROM tbl_alert", null);
        }

        public bool DeleteAlerts(List<string> ids)
        {
            return Update("DELETE FROM tbl_alert WHERE id IN ({0})", ids);
        }

        /// <summary>
        /// The latest alert pushed since the last pop, or null.
        /// </summary>
        public AlertInfo PopLatestAlert()
        {
            lock (syncLock)
            {
                AlertInfo alert = latest;
                latest = null;
                return alert;
            }
        }

        private bool Update(string sql, List<string> ids)
        {
            Dictionary<string, object> paras = new Dictionary<string, object>
            {
                { "@readed", (int)AlarmState.Readed }, { "@unread", (int)AlarmState.Unread }
            };
            if (ids != null)
            {
                if (ids.Count == 0)
                {
                    return true;
                }
                List<string> names = new List<string>();
                for (int i = 0; i < ids.Count; i++)
                {
                    names.Add("@id" + i);
                    paras["@id" + i] = ids[i];
                }
                sql = string.Format(sql, string.Join(",", names));
            }
            bool ret = Execute(sql, paras) >= 0;
            if (ret)
            {
                RefreshUnreadAlarmCount();
            }
            return ret;
        }

        /// <summary>
        /// Rows affected, -1 on a database error.
        /// </summary>
        private static int Execute(string sql, Dictionary<string, object> paras)
        {
            int ret = -1;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    foreach (KeyValuePair<string, object> p in paras)
                    {
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                    }
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "AlertService!" + sql);
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }
    }
}
