/*
 * Streams the alert table to listeners on a background thread, newest first, in pages of up to
 * 3000 rows. Start calls GetMessage with a cursor id, takes the next cursor from the page's
 * smallest id, and raises ThreadTranEvent with the visible alerts and a flag marking the last
 * page. GetMessage writes pageRows and pageMinId, which Start reads right after each call. Stop
 * clears isgoon, which ends the loop after the current page and suppresses that page's event.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using static NSEC.Core.Util.CommonEventHandler;

namespace NSEC.Core.Models.Operations
{
    public class MessageCenterHandler
    {
        /// <summary>
        /// Cleared by Stop and by Start after the last page, and nothing sets it back to true.
        /// Calling ThreadStart again on this object therefore reads no more pages.
        /// </summary>
        private bool isgoon = true;
        // Rows and smallest id of the last database page, before filtering.
        private int pageRows;
        private int pageMinId;

        public void Stop()
        {
            isgoon = false;
        }

        public bool IsRun()
        {
            return isgoon;
        }

        public event ThreadTranEventHander ThreadTranEvent;

        public void ThreadStart()
        {
            Thread thread = new Thread(new ThreadStart(Start));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Start()
        {
            // A value of 0 means no cursor, so the first query reads the newest rows.
            var miniid = 0;
            while (isgoon)
            {
                List<AlertInfo> infos = GetMessage(miniid);
                // An empty or failed page keeps the old cursor; it also counts as the last page
                // and ends the loop.
                if (pageRows > 0)
                {
                    miniid = pageMinId;
                }
                // A database page under 3000 rows is the last one; rows filtered out in GetMessage
                // do not count against it.
                bool goon = pageRows < 3000;

                // Listeners get a page, possibly empty, only while the handler has not been
                // stopped.
                if (ThreadTranEvent != null && isgoon)
                {
                    ThreadTranEvent(infos, goon);
                }

                if (goon)
                {
                    isgoon = false;
                    break;
                }
                // Pauses 500 ms between full pages before reading the next older one.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// 获取最近信息
        /// </summary>
        /// <param name="miniid"></param>
        /// <returns></returns>
        private List<AlertInfo> GetMessage(int miniid)
        {
            // Reads up to 3000 alerts older than miniid, newest first, and returns only those the
            // current admin may see. A query failure is swallowed and yields the rows read so far.
            List<AlertInfo> infos = new List<AlertInfo>();
            pageRows = 0;
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT *,CASE level WHEN 0 THEN '信息' WHEN 2 THEN '警告' WHEN 4 THEN '紧急' ELSE '' END AS levelmsg FROM tbl_alert");
            if (miniid > 0)
            {
                // For example, if the previous page ended at id 7001, this page reads only ids
                // below 7001.
                sb.Append(" WHERE id < @id ");
                cmd.Parameters.AddWithValue("@id", miniid);
            }
            sb.Append(" ORDER BY id DESC LIMIT @mini; ");
            cmd.Parameters.AddWithValue("@mini", 3000);
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                using (MySqlDataReader mReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (mReader.Read())
                    {
                        pageRows++;
                        // The smallest id is tracked for every row read, including rows skipped
                        // below, so filtered rows still move the cursor on.
                        pageMinId = pageRows == 1 ? Convert.ToInt32(mReader["id"]) : Math.Min(pageMinId, Convert.ToInt32(mReader["id"]));
                        // A row that fails to convert is dropped on its own without ending the
                        // page.
                        try
                        {
                            AlertInfo message = new AlertInfo();
                            message.uid = mReader["uid"].ToString();
                            var desComputer = TerminalPool.GetInstance().GetComputer(message.uid);
                            if (desComputer == null)
                            {
                                // Alerts of unknown terminals are shown only to super admins. They
                                // are named by the server label for uid ffffffff and by "-"
                                // otherwise.
                                if (!AppProfile.Token.SuperAdmin) continue;
                                else message.uname = message.uid.Equals("ffffffff") ? "服务器" : "-";
                            }
                            else
                            {
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(desComputer.deptID)) continue;
                                //终端未授权
                                if (desComputer.IsPCUnAuth()) continue;

                                message.uname = desComputer.userName;
                            }
                            message.id = int.Parse(mReader["id"].ToString());
                            message.time = Convert.ToDateTime(mReader["time"]);
                            message.level = (AlertLevel)Convert.ToInt32(mReader["level"]);
                            message.state = (AlertState)Convert.ToInt32(mReader["state"]);
                            message.message = mReader["message"] == DBNull.Value ? "" : mReader["message"].ToString();
                            // State 0 counts as unread, and any other state counts as read.
                            message.isread = Convert.ToInt32(mReader["state"]) == 0 ? 0 : 1;
                            message.typemsg = int.Parse(mReader["type"].ToString());
                            message.levelmsg = mReader["levelmsg"].ToString();
                            infos.Add(message);
                        }
                        catch { }
                    }
                    mReader.Close();
                }
            }
            catch { }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return infos;
        }
    }
}
