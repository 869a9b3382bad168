/*
 * Keeps a cached list of today's per-terminal backup progress up to date on a background thread,
 * and offers direct database queries for that summary and for one terminal's backed-up files.
 * Start launches RefreshData, which calls GetList every three seconds and swaps the cached list
 * under a lock; GetDatas reads it under the same lock, and End clears the flag so the loop exits
 * after its current pause. Both queries filter rows through TerminalPool and the current token's
 * department list, and the file also defines the Memory, ChartViewInfo, Progressinfo and
 * OverViewAllData data holders.
 */
using Common.DB;
using NSEC.Core.Models.Backup.Dao;
using NSEC.Core.Models.Printlog;
using NSEC.Core.Services;
using NSEC.Core.Util;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace NSEC.Core.Models.Backup
{
    public class Backupdata
    {
        /// <summary>
        /// Guards only the swap and the read of datas; GetList runs outside the lock, so readers
        /// are not blocked while the query runs.
        /// </summary>
        private object _lock = new object();

        Thread thread = null;
        /// <summary>
        /// Loop condition for RefreshData; Start sets it and End clears it.
        /// </summary>
        bool isDownload { set; get; }

        private List<BackupDataInfos> datas = new List<BackupDataInfos>();

        /// <summary>
        /// Returns the current list reference. Because RefreshData replaces the list instead of
        /// adding to it, a list a caller already holds is not changed by later refreshes.
        /// </summary>
        public List<BackupDataInfos> GetDatas()
        {
            lock (_lock)
            {
                return datas;
            }
        }

        /// <summary>
        /// Only one polling thread is created. If one still exists, Start just sets the flag again,
        /// which keeps a loop that End asked to stop running, provided the loop has not yet
        /// rechecked the flag.
        /// </summary>
        public void Start()
        {
            if (thread == null)
            {
                isDownload = true;
                thread = new Thread(RefreshData);
                // A background thread, so it does not keep the process alive at exit.
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                isDownload = true;
            }
        }

        /// <summary>
        /// Does not wait; the loop sees the cleared flag on its next check, up to three seconds
        /// later, and then clears thread.
        /// </summary>
        public void End()
        {
            isDownload = false;
        }

        private void RefreshData()
        {
            while (isDownload)
            {
                List<BackupDataInfos> tList = GetList();
                lock (_lock)
                {
                    datas = tList;
                }
                Thread.Sleep(3000);
            }
            // Clearing the reference lets a later Start create a new thread.
            thread = null;
        }


        #region 数据库查询
        /// <summary>
        /// Builds one BackupDataInfos per terminal that has backup rows dated today, with counts
        /// and sizes summed over that day's rows.
        /// </summary>
        public static List<BackupDataInfos> GetList()
        {
            List<BackupDataInfos> list = new List<BackupDataInfos>();
            MySqlConnection msc = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            MySqlCommand mySqlCommand = new MySqlCommand();
            // waitcount adds every category's pending count plus being. backcount adds completed,
            // failed, pending and being, so completed work is backcount minus waitcount.
            string strSQL = "SELECT uid,SUM(docwait+picturewait+drawwait+mediawait+otherwait+being)waitcount,SUM(document+picture+draw+media+other+fail+docwait+picturewait+drawwait+mediawait+otherwait+being)backcount,";
            strSQL += "SUM(docsize+picturesize+drawsize+mediasize+othersize)backsize FROM tbl_report_backup WHERE TO_DAYS(date) = TO_DAYS(NOW()) GROUP BY uid;";
            try
            {
                mySqlCommand.CommandText = strSQL;
                mySqlCommand.Connection = msc;
                using (MySqlDataReader msdReader = mySqlCommand.ExecuteReader())
                while (msdReader.Read())
                {
                    var tTerminal = TerminalPool.GetInstance().GetComputer(msdReader["uid"].ToString());
                    // Uids unknown to TerminalPool are dropped, because name, department and IP
                    // come from the pool entry.
                    if (tTerminal != null)
                    {
                        // 游离部门不显示
                        if (!AppProfile.Token.SuperAdmin
                            && AppProfile.Token.Orgs != null
                            && AppProfile.Token.Orgs.Count > 0
                            && !AppProfile.Token.Orgs.Contains(tTerminal.deptID))
                        {
                            continue;
                        }

                        // allsize is the summed byte total converted to MB by GetSize; typeCount
                        // is the total item count.
                        BackupDataInfos info = new BackupDataInfos
                        {
                            uid = msdReader["uid"].ToString(),
                            Name = tTerminal.userName,
                            deptName = tTerminal.deptName,
                            ip = tTerminal.ip,
                            allsize = GetSize(Convert.ToDouble(msdReader["backsize"])),
                            typeCount = Convert.ToInt32(msdReader["backcount"])
                        };

                        // Example: backcount 40 and waitcount 10 give doneCount 30 and percent
                        // 0.75. percent is a 0-to-1 fraction rounded to two places, and it is 0
                        // when there are no items.
                        info.doneCount = info.typeCount - Convert.ToInt32(msdReader["waitcount"]);
                        info.percent = info.typeCount <= 0 ? 0 : Math.Round((double)info.doneCount / info.typeCount, 2);
                        list.Add(info);
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Any query error is swallowed, so the caller gets whatever rows were read before
                // it, possibly none. Either way the command is disposed and the connection is
                // returned to the pool.
                mySqlCommand.Dispose();
                DBCPool.GetInstance().ReleaseConnection(msc);
            }

            return list;
        }

        public static List<BackupFileInfo> GetBackupFileDatas(string uid)
        {
            List<BackupFileInfo> list = new List<BackupFileInfo>();
            MySqlConnection msc = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            MySqlCommand mySqlCommand = new MySqlCommand();
            string strSQL = "SELECT * FROM tbl_backup WHERE uid =@uid AND TO_DAYS(backup_time) = TO_DAYS(NOW());";
            try
            {
                mySqlCommand.CommandText = strSQL;
                mySqlCommand.Connection = msc;
                mySqlCommand.Parameters.AddWithValue("@uid", uid);
                MySqlDataReader msdReader = mySqlCommand.ExecuteReader();

                while (msdReader.Read())
                {
                    // The lookup uses the method's uid, so the same terminal decides every row and
                    // either all rows are kept or none are.
                    var tTerminal = TerminalPool.GetInstance().GetComputer(uid);
                    if (tTerminal != null)
                    {
                        // 游离部门不显示
                        if (!AppProfile.Token.SuperAdmin
                            && AppProfile.Token.Orgs != null
                            && AppProfile.Token.Orgs.Count > 0
                            && !AppProfile.Token.Orgs.Contains(tTerminal.deptID))
                        {
                            continue;
                        }

                        BackupFileInfo info = new BackupFileInfo
                        {
                            uid = uid,
                            id = Convert.ToInt32(msdReader["id"]),
                            Name = tTerminal.userName,
                            deptName = tTerminal.deptName,
                            src = msdReader["src"].ToString(),
                            File_extensionName = CommonUtil.GetNullDbValue(msdReader["file_extension"]),
                            modify_time = msdReader["modify_time"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(msdReader["modify_time"]),
                            BackupName = CommonUtil.GetNullDbValue(msdReader["backup_name"]),
                            BackupTime = Convert.ToDateTime(msdReader["backup_time"]),
                            url = CommonUtil.GetNullDbValue(msdReader["url"]),
                            state = CommonUtil.GetDbZero(msdReader["state"])

                        };
                        // size is bytes converted to KB with one decimal. A result that rounds to
                        // 0, such as 30 bytes giving 0.029, is shown as 0.1, while 2048 bytes
                        // gives 2.
                        if (Math.Round((1.0) * CommonUtil.GetDbZero(msdReader["size"]) / 1024, 1).ToString(CultureInfo.InvariantCulture).Equals("0"))
                        {
                            info.size = 0.1;
                        }
                        else
                        {

                            info.size = Convert.ToDouble(Math.Round((1.0) * CommonUtil.GetDbZero(msdReader["size"]) / 1024, 1).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        }
                        // Replaces the file_extension value set above with the category label for
                        // file_type from BackupCore.GetFile.
                        info.File_extensionName = BackupCore.GetFile(CommonUtil.GetDbZero(msdReader["file_type"]));
                        list.Add(info);
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Errors are swallowed as in GetList; here the connection is closed and disposed
                // directly.
                mySqlCommand.Dispose();
                msc.Close();
                msc.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Converts bytes to MB with one decimal and floors the result at 0.1. 52,428,800 gives 50,
        /// while 30,000 gives 0.0286, which rounds to 0 and becomes 0.1.
        /// </summary>
        private static double GetSize(double value)
        {
            if (Math.Round(value / (1024 * 1024), 1) > 0)
            {
                return Math.Round(value / (1024 * 1024), 1);
            }
            return 0.1;
        }
        #endregion
    }

    /// <summary>
    /// Disk-space figures filled by BackupCore.GetMomory; total and free start at 0, and driver
    /// stays null until set.
    /// </summary>
    public class Memory
    {
        public Memory()
        {
            total = 0;
            free = 0;
        }
        public string driver { set; get; }

        public long total { set; get; }

        public long free { set; get; }
    }

    public class ChartViewInfo
    {
        /// <summary>
        /// 类型
        /// </summary>
        public String type { get; set; }
        /// <summary>
        /// 大小
        /// </summary>
        public long size { get; set; }
        /// <summary>
        /// 占比
        /// </summary>
        public double sizePercent { get; set; }
    }

    /// <summary>
    /// Per-category backup tally. For documents, images, drawings, media and other files it holds a
    /// done count, a waiting count and a size, plus the all, allwait and allsize totals; every
    /// counter starts at 0 and userNamenumber starts at 1.
    /// </summary>
    public class Progressinfo : ICloneable
    {
        /// <summary>
        /// 构造注册
        /// </summary>
        public Progressinfo()
        {
            userNamenumber = 1;
            doc = 0;  //文档数量
            docwait = 0;
            docsize = 0;  //文档大小

            picture = 0; //图片数量
            picturewait = 0;
            picturesize = 0;  //图片大小

            draw = 0; //图纸数量
            drawwait = 0;
            drawsize = 0;  //图纸大小

            media = 0; //多媒体数量
            mediawait = 0;
            mediasize = 0; //多媒体大小

            other = 0; //其他数量
            otherwait = 0;
            othersize = 0;  //其他大小

            all = 0; //总数量
            allwait = 0;
            allsize = 0; //总大小
        }

        public int userNamenumber { set; get; }
        public String UserName { get; set; }
        public String uid { get; set; }
        public DateTime date { get; set; }
        public int doc { get; set; }
        public int picture { get; set; }
        public int draw { get; set; }
        public int media { get; set; }
        public int other { get; set; }
        public int all { get; set; }
        public int docwait { get; set; }
        public int picturewait { get; set; }
        public int drawwait { get; set; }
        public int mediawait { get; set; }
        public int otherwait { get; set; }
        public int allwait { get; set; }
        public long docsize { get; set; }
        public long picturesize { get; set; }
        public long drawsize { get; set; }
        public long mediasize { get; set; }
        public long othersize { get; set; }
        public long allsize { get; set; }

        /// <summary>
        /// MemberwiseClone gives an independent copy here, because every member is a value type or
        /// an immutable string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Groups overview data: one summary, chart slices and two Progressinfo series. Each member is
    /// created up front, so none is null on a new instance.
    /// </summary>
    public class OverViewAllData
    {
        public Progressinfo progressinfo = new Progressinfo();
        public List<ChartViewInfo> chartdata = new List<ChartViewInfo>();
        public List<Progressinfo> linedata = new List<Progressinfo>();
        public List<Progressinfo> barData = new List<Progressinfo>();
    }
}
